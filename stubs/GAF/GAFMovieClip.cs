// Stand-in for the GAF animation plug-in (GAF.Core.GAFMovieClip): remembers which named animation
// is playing, whether it loops and whether it is paused; draws nothing.
using UnityEngine;

namespace GAF.Core
{
	public class GAFMovieClip : MonoBehaviour
	{
		public string currentAnimation { get; private set; }
		public bool isLooping { get; private set; }
		public bool isPaused { get; private set; }

		public void gotoAnimationByName(string name, bool loop)
		{
			currentAnimation = name;
			isLooping = loop;
		}

		public void pause() { isPaused = true; }

		public void play() { isPaused = false; }
	}
}
