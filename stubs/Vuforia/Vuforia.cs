// Stand-in for Vuforia (QCAR), which no registry serves: the bases the project's behaviours derive
// from, tracking, and the AR camera, whose phone camera is the host's list of targets in view.
using System.Collections.Generic;
using UnityEngine;

namespace Vuforia
{
	public abstract class BGRenderingAbstractBehaviour : MonoBehaviour { }
	public abstract class KeepAliveAbstractBehaviour : MonoBehaviour { }
	public abstract class MarkerAbstractBehaviour : MonoBehaviour { }
	public abstract class MultiTargetAbstractBehaviour : MonoBehaviour { }
	public abstract class PropAbstractBehaviour : MonoBehaviour { }
	public abstract class SetBGCameraLayerAbstractBehaviour : MonoBehaviour { }
	public abstract class SmartTerrainAbstractBehaviour : MonoBehaviour { }
	public abstract class SurfaceAbstractBehaviour : MonoBehaviour { }
	public abstract class TextRecoAbstractBehaviour : MonoBehaviour { }
	public abstract class TurnOffAbstractBehaviour : MonoBehaviour { }
	public abstract class UserDefinedTargetBuildingAbstractBehaviour : MonoBehaviour { }
	public abstract class VirtualButtonAbstractBehaviour : MonoBehaviour { }
	public abstract class WebCamAbstractBehaviour : MonoBehaviour { }
	public abstract class WordAbstractBehaviour : MonoBehaviour { }

	public abstract class MaskOutAbstractBehaviour : MonoBehaviour
	{
		public Material maskMaterial;
	}

	public interface ITrackableEventHandler
	{
		void OnTrackableStateChanged(TrackableBehaviour.Status previousStatus, TrackableBehaviour.Status newStatus);
	}

	public abstract class TrackableBehaviour : MonoBehaviour
	{
		public enum Status { UNKNOWN, NOT_FOUND, DETECTED, TRACKED }

		private Status mStatus;
		private readonly List<ITrackableEventHandler> mHandlers = new List<ITrackableEventHandler>();

		public string TrackableName { get { return gameObject.name; } }

		public void RegisterTrackableEventHandler(ITrackableEventHandler trackableEventHandler)
		{
			mHandlers.Add(trackableEventHandler);
		}

		internal void SetStatus(Status status)
		{
			Status previous = mStatus;
			mStatus = status;
			if (status != previous)
			{
				mHandlers.ForEach(handler => handler.OnTrackableStateChanged(previous, status));
			}
		}
	}

	public abstract class ImageTargetAbstractBehaviour : TrackableBehaviour { }

	public interface IUnityPlayer
	{
		void Start();
	}

	/// <summary>
	/// Stand-in for the Android platform player: this machine has no Android device to start.
	/// </summary>
	public class AndroidUnityPlayer : IUnityPlayer
	{
		public void Start()
		{
			Debug.Log("Vuforia started");
		}
	}

	/// <summary>
	/// The AR camera: it starts the platform player, then each frame tracks the targets that the
	/// host put in view.
	/// </summary>
	public abstract class QCARAbstractBehaviour : MonoBehaviour
	{
		public static readonly HashSet<string> TargetsInView = new HashSet<string>();
		protected IUnityPlayer mAndroidUnityPlayer;

		void Awake()
		{
			mAndroidUnityPlayer.Start();
		}

		void Update()
		{
			foreach (TrackableBehaviour trackable in Host.All<TrackableBehaviour>())
			{
				trackable.SetStatus(TargetsInView.Contains(trackable.TrackableName) ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);
			}
		}
	}

	public static class QCARRuntimeUtilities
	{
		public static bool IsQCAREnabled()
		{
			return Host.All<QCARAbstractBehaviour>().Count > 0;
		}
	}

	public interface IBehaviourComponentFactory
	{
		ImageTargetAbstractBehaviour AddImageTargetBehaviour(GameObject gameObject);
	}

	public static class BehaviourComponentFactory
	{
		public static IBehaviourComponentFactory Instance;
	}
}
