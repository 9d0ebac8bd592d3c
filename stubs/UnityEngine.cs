// Stand-in for the Unity engine: only what the scripts call, and the frame loop (Time.Step).
using System;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {
public class Object {
	public string name;
	internal float dies=float.MaxValue;
	public static void Destroy(Object o,float t){o.dies=Math.Min(o.dies,Time.time+t);}
}

public class GameObject:Object {
	public static List<GameObject> all=new();
	internal List<Component> components=new();
	public string tag;
	public Transform transform=new();
	public GameObject(){all.Add(this);}
	public T AddComponent<T>() where T:Component,new(){
		var c=new T{gameObject=this};
		components.Add(c);
		return c;
	}
	public T GetComponent<T>()=>components.OfType<T>().FirstOrDefault();
	public static GameObject FindWithTag(string tag)=>all.Find(g=>g.tag==tag);
	public static GameObject FindGameObjectWithTag(string tag)=>FindWithTag(tag);
	/// <summary>
	/// If no component has the method, nothing happens here, while Unity's default options log an
	/// error.
	/// </summary>
	public void SendMessage(string method){foreach(var c in components) c.Call(method);}
}

public class Component:Object {
	public GameObject gameObject;
	public Transform transform=>gameObject.transform;
	public string tag=>gameObject.tag;
	public T GetComponent<T>()=>gameObject.GetComponent<T>();
	/// <summary>
	/// The options argument is ignored and no parents are searched, whereas Unity also calls the
	/// method on each ancestor.
	/// </summary>
	public void SendMessageUpwards(string method,SendMessageOptions options)=>gameObject.SendMessage(method);
	internal void Call(string method)=>GetType().GetMethod(method,Instance|Public|NonPublic)?.Invoke(this,null);
}

public class MonoBehaviour:Component {
	internal bool started;
	List<(float time,Action call)> due=new();
	public void Invoke(string method,float time)=>due.Add((Time.time+time,()=>Call(method)));
	public void StartCoroutine(System.Collections.IEnumerator routine){
		if(routine.MoveNext()) due.Add((Time.time+((routine.Current as WaitForSeconds)?.seconds??0),()=>StartCoroutine(routine)));
	}
	internal void RunDue(){
		foreach(var d in due.ToList()) if(d.time<=Time.time){due.Remove(d);d.call();}
	}
}

public class Transform {
	public Vector3 position;
	/// <summary>
	/// Returns the direction unchanged and ignores rotation, unlike Unity, which rotates it into
	/// world space.
	/// </summary>
	public Vector3 TransformDirection(Vector3 direction)=>direction;
}

public struct Vector3 {
	public float x,y,z;
	public Vector3(float x,float y,float z){this.x=x;this.y=y;this.z=z;}
	public static Vector3 forward=>new(0,0,1);
	public static Vector3 operator-(Vector3 a,Vector3 b)=>new(a.x-b.x,a.y-b.y,a.z-b.z);
	public static float Dot(Vector3 a,Vector3 b)=>a.x*b.x+a.y*b.y+a.z*b.z;
	public static float Distance(Vector3 a,Vector3 b)=>MathF.Sqrt(Dot(a-b,a-b));
	public static Vector3 Lerp(Vector3 a,Vector3 b,float t)=>new(Mathf.Lerp(a.x,b.x,t),Mathf.Lerp(a.y,b.y,t),Mathf.Lerp(a.z,b.z,t));
	public override string ToString()=>$"({x}, {y}, {z})";
}

public enum SendMessageOptions {DontRequireReceiver}
public class Collider:Component {}
public struct RaycastHit {public Collider collider;}

public static class Physics {
	// Colliders are spheres of radius 1; a ray misses the one it starts in.
	public static bool Raycast(Vector3 origin,Vector3 direction,out RaycastHit hit,float maxDistance){
		hit=new();
		foreach(var g in GameObject.all){
			var l=g.transform.position-origin;
			float along=Vector3.Dot(l,direction),miss=Vector3.Dot(l,l)-along*along,at=along-MathF.Sqrt(1-miss);
			if(g.GetComponent<Collider>() is Collider c && Vector3.Dot(l,l)>1 && miss<=1 && at>=0 && at<=maxDistance){maxDistance=at;hit.collider=c;}
		}
		return hit.collider!=null;
	}
}

public static class Random {
	public static int Range(int min,int max)=>System.Random.Shared.Next(min,max);
}

public static class Mathf {
	public static float Lerp(float a,float b,float t)=>a+(b-a)*Math.Clamp(t,0,1);
	public static int CeilToInt(float f)=>(int)MathF.Ceiling(f);
}

public static class Debug {
	public static void Log(object message)=>Console.WriteLine(message);
}

public class WaitForSeconds(float seconds) {
	public float seconds=seconds;
}

public class AudioClip:Object {}
public class AudioSource:Component {
	public void PlayOneShot(AudioClip clip)=>Console.WriteLine($"{Time.time:0.00} plays {clip.name}");
}

public class Animator:Component {
	public Dictionary<string,bool> bools=new();
	public void SetBool(string name,bool value)=>bools[name]=value;
}

public static class Application {
	public static string loadedLevelName;
	public static Action<string> sceneBuilder;
	public static void LoadLevel(string name){
		GameObject.all.Clear();
		loadedLevelName=name;
		sceneBuilder(name);
	}
}

public static class Time {
	public static float deltaTime,time;
	public static void Step(float dt){
		deltaTime=dt;
		var behaviours=GameObject.all.SelectMany(g=>g.components).OfType<MonoBehaviour>().ToList();
		foreach(var b in behaviours) if(!b.started){b.started=true;b.Call("Start");}
		foreach(var b in behaviours) b.Call("Update");
		time+=dt;
		foreach(var b in behaviours) b.RunDue();
		GameObject.all.RemoveAll(g=>g.dies<=time);
	}
}
}

namespace UnityEngine.UI {
public class Text:Component {
	public string text;
	public Transform rectTransform=>transform;
}
}
