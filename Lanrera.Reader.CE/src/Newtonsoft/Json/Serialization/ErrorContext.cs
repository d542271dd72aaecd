/*
 * Carries the details of one JSON serialization error: the exception, the object and member
 * involved, and the path. Error, OriginalObject, Member and Path have private setters, so only
 * code inside this class can change them.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
  public class ErrorContext
  {
    private bool _traced;
    private Exception _error;
    private object _originalObject;
    private object _member;
    private string _path;
    private bool _handled;

    internal bool Traced
    {
      get { return _traced; }
      set { _traced = value; }
    }

    public Exception Error
    {
      get { return _error; }
      private set { _error = value; }
    }

    public object OriginalObject
    {
      get { return _originalObject; }
      private set { _originalObject = value; }
    }

    public object Member
    {
      get { return _member; }
      private set { _member = value; }
    }

    public string Path
    {
      get { return _path; }
      private set { _path = value; }
    }

    /// <summary>
    /// Unlike the other data, this flag has a public setter, so any caller holding the context can
    /// mark the error as dealt with.
    /// </summary>
    public bool Handled
    {
      get { return _handled; }
      set { _handled = value; }
    }

    internal ErrorContext(object originalObject, object member, string path, Exception error)
    {
    }
  }
}
