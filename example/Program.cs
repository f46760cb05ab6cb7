// Does the Unity host's part: builds the scene, calls Start, then runs a frame a line of standard
// input, in the form that README.md gives.
using System;
using UnityEngine;

public static class Program {
	public static void Main() {
		GameObject coordinator = new GameObject(), sun = new GameObject(), player = new GameObject(), head = new GameObject();
		MovementUpdate movement = coordinator.AddComponent<MovementUpdate>();
		Cycle cycle = coordinator.AddComponent<Cycle>();
		Rigidbody body = player.AddComponent<Rigidbody>();
		player.AddComponent<PlayerMessenger>().coordinator = coordinator;
		movement.player = player;
		movement.head = head;
		cycle.sun = sun;
		cycle.movement = movement;
		Time.time = 0;
		// Start goes only to the coordinator's components, once, before any frame is read.
		coordinator.SendMessage("Start");
		for (string line; (line = Console.ReadLine()) != null;) {
			// Input is cleared each frame, so a key counts only on lines that name it.
			Input.held.Clear();
			Input.axes.Clear();
			foreach (string word in line.Split(' ')) {
				if (word.StartsWith("Hit=")) {
					// Collisions reach the player before Update in the same frame; Hit=Box gives a
					// BoxCollider, any other value a plain Collider.
					player.SendMessage("OnCollisionEnter", new Collision { collider = word == "Hit=Box" ? new BoxCollider() : new Collider() });
				} else if (word.Contains('=')) {
					// The first character names the axis and the value starts after '=', so "X=30"
					// sets "Mouse X" to 30.
					Input.axes["Mouse " + word[0]] = float.Parse(word[2..]);
				} else {
					Input.held.Add(word);
				}
			}
			Time.time += Time.deltaTime;
			coordinator.SendMessage("Update");
			Console.WriteLine($"sun {sun.transform.forward} player {player.transform.position} force {body.force} look {head.transform.forward}");
		}
	}
}
