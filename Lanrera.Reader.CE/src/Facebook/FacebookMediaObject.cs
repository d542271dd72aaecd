using System;
using System.ComponentModel;

namespace Facebook
{
    /// <summary>
    /// Represents Binary 'Media' object used inside the CanvasPageRequest object.
    /// </summary>
    [LicenseProvider(typeof(Provider))]
    public class FacebookMediaObject
    {
        private byte[] InternalValue;

        private string FilenameValue;

        private string ObjectTypeValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="FacebookMediaObject"/> class.
        /// </summary>
        public FacebookMediaObject()
        {
        }

        /// <summary>
        /// Sets the media object content.
        /// </summary>
        /// <param name="value">The array of bytes representing the content.</param>
        /// <returns>Reference to current facebook media object.</returns>
        public FacebookMediaObject SetValue(byte[] value)
        {
            // The array reference is stored as given, not copied, so later changes by the caller
            // to the array show up in this object. Returns this so calls can be chained. Null is
            // accepted.
            this.InternalValue = value;
            return this;
        }

        /// <summary>
        /// Gets the contents as array of bytes.
        /// </summary>
        /// <returns>The array of bytes representing the object content.</returns>
        public byte[] GetValue()
        {
            // Returns the same array that was set, or null if SetValue was never called.
            return this.InternalValue;
        }

        /// <summary>
        /// Gets or sets the file name parameter.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                return this.FilenameValue;
            }
            set
            {
                this.FilenameValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the content type. Format must correspond to 'MIME type' 
        /// specification as per: http://www.rfc-editor.org/rfc/rfc1521.txt
        /// </summary>
        /// <value>The (MIME based) content type.</value>
        public string ContentType
        {
            get
            {
                return this.ObjectTypeValue;
            }
            set
            {
                this.ObjectTypeValue = value;
            }
        }
    }

    /// <summary>
    /// Represents a file object that will be disposed after use (Upload scenario).
    /// </summary>
    [LicenseProvider(typeof(Provider))]
    public class FacebookMediaStream : IDisposable
    {
        /// <summary>
        /// This object owns the stream: Dispose disposes it, so the caller should not use the
        /// stream after disposing this object.
        /// </summary>
        private System.IO.Stream InternalValue;

        private string FilenameValue;

        private string ObjectTypeValue;

        /// <summary>
        /// Sets the media object content.
        /// </summary>
        /// <param name="value">Reference to the stream containing the binary data.</param>
        /// <returns>Reference to current facebook media object.</returns>
        public FacebookMediaStream SetValue(System.IO.Stream value)
        {
            // Replacing the stream does not dispose the previous one. Only the stream held when
            // Dispose runs is released.
            this.InternalValue = value;
            return this;
        }

        /// <summary>
        /// Gets the media object content.
        /// </summary>
        /// <returns>Reference to the stream containing the binary data.</returns>
        public System.IO.Stream GetValue()
        {
            return this.InternalValue;
        }

        /// <summary>
        /// Gets or sets the file name parameter.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get
            {
                return this.FilenameValue;
            }

            set
            {
                this.FilenameValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the content type. Format must correspond to 'MIME type' 
        /// specification as per: http://www.rfc-editor.org/rfc/rfc1521.txt
        /// </summary>       
        /// <value>The (MIME based) content type.</value>
        public string ContentType
        {
            get
            {
                return this.ObjectTypeValue;
            }
            set
            {
                this.ObjectTypeValue = value;
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // With no stream set, Dispose does nothing.
            if (this.InternalValue != null)
            {
                this.InternalValue.Dispose();
            }
        }
    }
}
