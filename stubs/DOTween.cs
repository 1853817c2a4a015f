// Stand-in for DOTween, which no registry here serves: a small working replacement with the members that the
// animations call. Tweens are linear and start on the next frame; the engine's frames drive them.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening {

	public static class DOTween {
		internal static List<Tween> tweens = new List<Tween> ();
		static GameObject updater;

		/// <summary>
		/// Nothing moves until this has run in the current scene, unlike DOTween, which sets itself
		/// up on the first tween when Init was never called.
		/// </summary>
		public static void Init(){
			if (updater != null && updater.activeInHierarchy)
				return;
			tweens.Clear ();
			updater = new GameObject ("[DOTween]");
			updater.AddComponent<DOTweenUpdater> ();
		}

		public static Sequence Sequence(){
			return new Sequence ();
		}

		public static Tween DOLocalMoveX(this Transform transform, float to, float duration){
			return new Tween (() => transform.localPosition.x, x => transform.localPosition.x = x, to, duration);
		}

		public static Tween DOLocalMoveY(this Transform transform, float to, float duration){
			return new Tween (() => transform.localPosition.y, y => transform.localPosition.y = y, to, duration);
		}

		public static Tween DOFade(this Image image, float to, float duration){
			return new Tween (() => image.color.a, a => image.color.a = a, to, duration);
		}
	}

	class DOTweenUpdater : MonoBehaviour {

		void Update(){
			foreach (Tween tween in DOTween.tweens.ToArray ()) {
				tween.elapsed += Time.deltaTime;
				tween.Goto (tween.elapsed);
				if (tween.elapsed >= tween.duration)
					DOTween.tweens.Remove (tween);
			}
		}
	}

	public class Tween {
		internal float duration, elapsed;
		float? from;
		float to;
		Func<float> getter;
		Action<float> setter;

		internal Tween(){
			DOTween.tweens.Add (this);
		}

		internal Tween(Func<float> getter, Action<float> setter, float to, float duration) : this (){
			this.getter = getter;
			this.setter = setter;
			this.to = to;
			this.duration = duration;
		}

		// Sets the value that the tween has at time seconds from its start.
		internal virtual void Goto(float time){
			from = from ?? getter ();
			setter (from.Value + (to - from.Value) * Math.Min (1f, time / duration));
		}
	}

	public class Sequence : Tween {
		List<Item> items = new List<Item> ();

		class Item {
			public float start;
			public Tween tween;
			public Action callback;
			public bool done;
		}

		public Sequence AppendCallback(Action callback){
			return Add (duration, null, callback);
		}

		/// <summary>
		/// Joins at the start of the last tween or callback added. DOTween also counts an appended
		/// interval, so after AppendInterval the two differ.
		/// </summary>
		public Sequence Join(Tween tween){
			return Add (items [items.Count - 1].start, tween, null);
		}

		public Sequence AppendInterval(float interval){
			duration += interval;
			return this;
		}

		Sequence Add(float start, Tween tween, Action callback){
			items.Add (new Item { start = start, tween = tween, callback = callback });
			if (tween != null) {
				DOTween.tweens.Remove (tween);
				duration = Math.Max (duration, start + tween.duration);
			}
			return this;
		}

		internal override void Goto(float time){
			foreach (Item item in items) {
				if (item.done || item.start > time)
					continue;
				if (item.tween == null)
					item.callback ();
				else
					item.tween.Goto (time - item.start);
				item.done = item.tween == null || time >= item.start + item.tween.duration;
			}
		}
	}
}
