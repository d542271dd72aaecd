/*
 * Attribute for a class or interface, holding a flag for whether null items are allowed, set
 * through a constructor or the property.
 */
using System;

namespace Newtonsoft.Json
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false)]
    public sealed class JsonArrayAttribute : JsonContainerAttribute
    {
        private bool _allowNullItems;
        public JsonArrayAttribute()
        {
        }

        public JsonArrayAttribute(bool allowNullItems)
        {
            _allowNullItems = allowNullItems;
        }

        /// <summary>
        /// Passes the id to the base; AllowNullItems stays false.
        /// </summary>
        public JsonArrayAttribute(string id) : base(id)
        {
        }

        public bool AllowNullItems
        {
            get
            {
                return _allowNullItems;
            }
            set
            {
                _allowNullItems = value;
            }
        }
    }
}
