/*
 * Register precedes Start, which loads scene 0; Run then plays commands from standard input.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Engine.Start();
		Engine.Run(Console.In);
	}
}
