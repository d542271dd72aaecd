/*
 * Marker attribute with no data, applicable once per constructor.
 */
using System;

namespace Newtonsoft.Json
{
	[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false)]
	public sealed class JsonConstructorAttribute : Attribute
	{
		public JsonConstructorAttribute()
		{
		}
	}
}
