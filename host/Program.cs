// The start: plays the engine's part (scene builders, frame loop, input) on the engine stand-in.
static class Program
{
	static int Main(string[] args)
	{
		return 0;
	}
}
