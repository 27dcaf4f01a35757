// Stand-in for the Facebook SDK's part that src/Facebook/IOSFacebookLoader.cs uses: the loader base
// that hands its implementation to FB, the implementation types and the SDK's component factory.
// No sign-in or network: the SDK is not rebuilt.
using Facebook;
using UnityEngine;

public sealed class FB
{
	/// <summary>
	/// The implementation that the loader handed on when it started.
	/// </summary>
	public static IFacebook Implementation { get; private set; }

	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }

		void Start()
		{
			Implementation = fb;
		}
	}
}

namespace Facebook
{
	public interface IFacebook
	{
	}

	public class IOSFacebook : MonoBehaviour, IFacebook
	{
	}

	public enum IfNotExist
	{
		AddNew
	}

	public static class FBComponentFactory
	{
		static GameObject sdkObject;

		/// <summary>
		/// The T on the SDK's one game object, added there when missing and asked with AddNew.
		/// </summary>
		public static T GetComponent<T>(IfNotExist ifNotExist) where T : Component
		{
			if (sdkObject == null || !sdkObject.inScene)
			{
				sdkObject = new GameObject("FacebookSDK");
				Object.DontDestroyOnLoad(sdkObject);
			}
			T component = sdkObject.GetComponent<T>();
			if (component == null && ifNotExist == IfNotExist.AddNew)
			{
				component = sdkObject.AddComponent<T>();
			}
			return component;
		}
	}
}
