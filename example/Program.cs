// Does the Unity host's part: builds the scene, calls Start, then runs a frame a line of standard
// input: keys held (W A S D Space LeftShift Mouse1), X=n Y=n for the mouse axes, Hit=Box or
// Hit=Ground for a collision.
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
		coordinator.SendMessage("Start");
		for (string line; (line = Console.ReadLine()) != null;) {
			Input.held.Clear();
			Input.axes.Clear();
			foreach (string word in line.Split(' ')) {
				if (word.StartsWith("Hit=")) {
					player.SendMessage("OnCollisionEnter", new Collision { collider = word == "Hit=Box" ? new BoxCollider() : new Collider() });
				} else if (word.Contains('=')) {
					Input.axes["Mouse " + word[0]] = float.Parse(word[2..]);
				} else {
					Input.held.Add(word);
				}
			}
			Time.time += 1 / 60f;
			coordinator.SendMessage("Update");
			Console.WriteLine($"sun {sun.transform.forward} player {player.transform.position} force {body.force} look {head.transform.forward}");
		}
	}
}
