// Starts the game at a build index (1, the main menu, by default) and reads commands, one a line,
// until the input ends or the game quits. See Session for the commands.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		int level = args.Length > 0 ? int.Parse(args[0]) : 1;
		new Session(level).Run(Console.In);
		return 0;
	}
}
