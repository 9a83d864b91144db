/*
 * Runs a delegate against a freshly opened BO library and closes the library afterwards, using one
 * connection per call. Each overload builds a BoLibraryConnectionHelper in embedded mode, so
 * pre-loaded settings are used, and passes its library and up to two arguments to the delegate.
 * The helper is disposed even when the delegate throws. The library passed in may be null when the
 * connection failed. It must not be kept beyond the delegate, since it is closed on return.
 */
using System;

namespace WeldeVia.Definitions
{
    public class BoLibraryExecutor
    {
        public static TRes PerformFunc<TRes>(Func<IBOLibrary, TRes> func)
        {
			TRes result = default(TRes);
            using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
            {
                result = func(boHelper.BoLibrary);
            }
            return result;
        }

        public static TRes PerformFunc<TArg, TRes>(Func<IBOLibrary, TArg, TRes> func, TArg arg)
        {
			TRes result = default(TRes); 
			using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
			{
				result = func(boHelper.BoLibrary, arg);
			}
			return result;
        }

        public static TRes PerformFunc<TArg1, TArg2, TRes>(Func<IBOLibrary, TArg1, TArg2, TRes> func, TArg1 arg1, TArg2 arg2)
        {
			TRes result = default(TRes);
			using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
			{
				result = func(boHelper.BoLibrary, arg1, arg2);
			}
			return result;
        }

        public static void PerformAction(Action<IBOLibrary> meth)
        {
            using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
            {
                meth(boHelper.BoLibrary);
            }
        }

        public static void PerformAction<TArg>(Action<IBOLibrary, TArg> meth, TArg arg)
        {
            using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
            {
                meth(boHelper.BoLibrary, arg);
            }
        }

        public static void PerformAction<TArg1, TArg2>(Action<IBOLibrary, TArg1, TArg2> meth, TArg1 arg1, TArg2 arg2)
        {
            using (BoLibraryConnectionHelper boHelper = new BoLibraryConnectionHelper(true))
            {
                meth(boHelper.BoLibrary, arg1, arg2);
            }
        }
    }
}
