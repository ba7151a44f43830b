// Stand-in for the DragonBones Unity runtime.
namespace DragonBones {

	public class UnityArmatureComponent : UnityEngine.Component { public Animation animation = new(); }

	public class Animation {

		public string lastAnimationName;
		public bool isCompleted;
		/// <summary>
		/// This only records and logs the name, and nothing animates, unlike DragonBones.
		/// </summary>
		public void Play(string name) {

			lastAnimationName = name;
			isCompleted = false;
			UnityEngine.Debug.Log("armature plays " + name);
		}
	}
}
