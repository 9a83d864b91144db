using System;
using System.Collections.Generic;

namespace Dorrinex.ModelSystem.Runtime.Core
{
    /// <summary>
    /// Der Dienstfinder des Modellsystems: der Host meldet seine Anbieter an, die Module fragen sie nach ihrem Typ ab.
    /// </summary>
    public class ModelSystemServiceLocator
    {
        private readonly Dictionary<Type, object> _Anbieter = new Dictionary<Type, object>();

        public static ModelSystemServiceLocator Instance { get; } = new ModelSystemServiceLocator();

        /// <summary>Meldet den Anbieter für <typeparamref name="T"/> an; ein früherer wird ersetzt, null meldet ab.</summary>
        public void Register<T>(T provider) where T : class
        {
            lock (_Anbieter)
            {
                if (provider == null)
                    _Anbieter.Remove(typeof(T));
                else
                    _Anbieter[typeof(T)] = provider;
            }
        }

        /// <summary>Der angemeldete Anbieter für <typeparamref name="T"/>, ohne Sitzung; null, wenn keiner angemeldet ist.</summary>
        public T GetSessionlessProviderOrDefault<T>(string mandantNr = null) where T : class
        {
            lock (_Anbieter)
            {
                object provider;
                return _Anbieter.TryGetValue(typeof(T), out provider) ? (T)provider : null;
            }
        }
    }
}
