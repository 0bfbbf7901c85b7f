/*
 * Instance creates TClass once per closed type, on first access, through Activator.CreateInstance
 * with nonPublic true, so private constructors also work. Lazy's default mode lets only one thread
 * run that factory.
 */
using System;

namespace PriveBex.Model
{
    [Serializable]
    public abstract class Singleton<TClass> where TClass : class
    {

        private static readonly Lazy<TClass> _initializer =
          new Lazy<TClass>(() => Activator.CreateInstance(typeof(TClass), true) as TClass);

        public static TClass Instance => _initializer.Value;

        protected Singleton()
        {
        }

    }
}
