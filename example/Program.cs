// Starts the game as the Unity player would and reads one command a line from standard input.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		int seed = args.Length > 0 ? int.Parse(args[0]) : Environment.TickCount;
		Session session = new Session(seed, Console.WriteLine);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			session.Do(line);
		}
	}
}
