/*
 * Reflection helpers that look up a method declared on a type and call it. Any exception or
 * missing method turns into null, so a null result can't be told apart from a method that returned
 * null or void.
 */
using System.Reflection;
using Microsoft.Xna.Framework;

namespace Draronor
{
	public class MethodUtils
	{
		public static MethodInfo DoesMethodExist(TypeInfo typeInfo, string methodName)
		{
			try
			{
				// GetDeclaredMethod ignores inherited methods and throws on overloaded names; this
				// returns null in both cases.
				return typeInfo.GetDeclaredMethod(methodName);
			}
			catch
			{
				return null;
			}
		}
	
		public static object InvokeMethod(MethodInfo methodInfo, object instance, object[] parameters)
		{
			try
			{
				if(methodInfo != null)
					return methodInfo.Invoke(instance, parameters);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}

		public static object InvokeMethodIfExists(TypeInfo typeInfo, string methodName, object instance, object[] parameters)
		{
			try
			{
				MethodInfo m = DoesMethodExist(typeInfo, methodName);
				if(m != null)
				{
					return InvokeMethod(m, instance, parameters);
				}
				else
				{
					return null;
				}
			}
			catch
			{
				return null;
			}
		}
	}
}
