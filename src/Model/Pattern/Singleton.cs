/*
 * Lazily creates one shared instance per type argument, and each closed type gets its own lock and
 * instance.
 */
using System;

namespace Model.Pattern
{
    public abstract class Singleton<T> where T : class
    {
		public static T GetInstance()
		{
			if (s_instance == null)
			{
				lock (s_lock)
				{
					if (s_instance == null)
					{
						// The true flag lets Activator call a non-public constructor, which is how
						// subclasses with private constructors get built.
						s_instance = (T)Activator.CreateInstance(typeof(T), true);
					}
				}
		    }
			
			return s_instance;
		}

        protected Singleton() { }
        
        private static readonly object s_lock = new object();
        private static T s_instance;
    }    
}
