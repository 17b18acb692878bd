/*
 * Marker attribute whose constructor takes a type and stores nothing, so it adds no behaviour of
 * its own.
 */
using System;

/// <summary>
/// ネイティブ側から呼び出されるC#の静的メソッドに付与する属性を定義する。
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type) {}
}
