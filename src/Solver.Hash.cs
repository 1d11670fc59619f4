using System.Collections.Generic;

public partial class Solver {

	/// <summary>
	/// The pieces of a board state, found and numbered as Solve finds them.
	/// </summary>
	public List<SheetBuilder.Shape> GenerateShapes(List<int>[,,] state)
	{
		return GenerateShapes(new State { state = state });
	}

	/// <summary>
	/// FNV-1a over every stack of the 10x12x4 grid, with a separator after each triangle so that
	/// colours cannot slide from one triangle into the next.
	/// </summary>
	private uint GenerateHashCode(State state)
	{
		uint hash = 2166136261;
		for (int x = 0; x < 10; x++)
		{
			for (int y = 0; y < 12; y++)
			{
				for (int v = 0; v < 4; v++)
				{
					foreach (int type in state.state[x, y, v])
					{
						hash = (hash ^ (uint)type) * 16777619;
					}
					hash = (hash ^ 0xFF) * 16777619;
				}
			}
		}
		return hash;
	}
}
