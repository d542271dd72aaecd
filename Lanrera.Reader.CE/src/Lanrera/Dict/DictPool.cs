/*
 * Two exception types that carry no extra data, so handlers tell them apart only by type.
 */
using System;

namespace Lanrera.Dict
{
	public class DictNotReadyException : Exception
    {
        public DictNotReadyException()
        {
        }
    }

	public class MissingDictException : Exception
    {
        public MissingDictException()
        {
        }
    }
}
