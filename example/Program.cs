// The start: builds the scene, then reads one command a line until quit, the end of the input
// or the game quits.
using System;

public static class Program
{
	public static void Main()
	{
		Console.WriteLine("Commands: tap NAME, call NAME METHOD, key Escape, wait SECONDS, answer BUTTON, show, quit");
		Scene.Start();
		string line;
		while ((line = Console.ReadLine()) != null && Scene.Command(line)) { }
	}
}
