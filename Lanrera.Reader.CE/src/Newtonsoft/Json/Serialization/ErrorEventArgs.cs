/*
 * Event arguments for a serialization error, pairing the current object with the ErrorContext that
 * describes it; both properties have private setters, so subscribers can only read them.
 */
using System;

namespace Newtonsoft.Json.Serialization
{
  public class ErrorEventArgs : EventArgs
  {
    private object _currentObject;
    private ErrorContext _errorContext;

    public object CurrentObject
    {
      get { return _currentObject; }
      private set { _currentObject = value; }
    }

    public ErrorContext ErrorContext
    {
      get { return _errorContext; }
      private set { _errorContext = value; }
    }

    public ErrorEventArgs(object currentObject, ErrorContext errorContext)
    {
    }
  }
}
