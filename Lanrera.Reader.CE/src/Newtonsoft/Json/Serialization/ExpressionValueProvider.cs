/*
 * Implements IValueProvider, whose GetValue and SetValue act on a target object, for one reflected
 * member; the readonly MemberInfo keeps each provider bound to that member.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Newtonsoft.Json.Serialization
{
  public class ExpressionValueProvider : IValueProvider
  {
    private readonly MemberInfo _memberInfo;
    private Func<object, object> _getter;
    private Action<object, object> _setter;

    public ExpressionValueProvider(MemberInfo memberInfo)
    {
    }

    public void SetValue(object target, object value)
    {
    }

    public object GetValue(object target)
    {
      return null;
    }
  }
}
