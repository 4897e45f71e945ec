/*
 * Declares a sealed attribute whose constructor accepts a Type but stores nothing.
 */
using System;

public sealed class MonoPInvokeCallbackAttribute : Attribute {

	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
