// Stand-in for Unity's JNI classes (AndroidJavaClass, AndroidJavaObject): the "Java class" is the
// stub class of the same full name in this assembly, and its methods are invoked by name.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type type;
        readonly object instance;

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        protected object Invoke(string methodName, object[] args)
        {
            return type.GetMethod(methodName).Invoke(instance, args);
        }

        public void Call(string methodName, params object[] args)
        {
            Invoke(methodName, args);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(typeof(AndroidJavaClass).Assembly.GetType(className, true), null)
        {
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            object result = Invoke(methodName, args);
            if (typeof(T) == typeof(AndroidJavaObject) && result != null)
            {
                result = new AndroidJavaObject(result.GetType(), result);
            }
            return (T)result;
        }
    }
}
