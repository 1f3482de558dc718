// Stand-in for the Android layer (AndroidJavaClass, AndroidJavaObject) and for the one Java class that
// the game reaches, com.gamelibs.util.GameUtil: it prints each request. No ad, share, leaderboard or
// billing service is rebuilt: a "buyGoods" request is answered unpaid, by BuyCallBack on the object
// named in to_group; only a test's own call answers paid. Any other class throws, as off the device.
using System;
using LitJson;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("GameUtil." + methodName + " " + args[0]);
			JsonData request = JsonMapper.ToObject((string)args[0]);
			if ((string)request["eventcode"] == "buyGoods")
				GameObject.Find((string)request["to_group"]).SendMessage("BuyCallBack",
					"{\"resultCode\":\"0\",\"sku\":\"" + request["info"] + "\"}", SendMessageOptions.DontRequireReceiver);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			if (className != "com.gamelibs.util.GameUtil") throw new Exception("java.lang.ClassNotFoundException: " + className);
		}

		public T CallStatic<T>(string methodName) where T : AndroidJavaObject
		{
			return (T)new AndroidJavaObject();
		}
	}
}
