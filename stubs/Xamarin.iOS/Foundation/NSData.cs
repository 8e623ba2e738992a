// Stand-in for Xamarin.iOS Foundation.NSString, NSData and NSError: a string, the bytes of a file, an error.
using System;
using System.IO;

namespace Foundation
{
    public class NSString : NSObject
    {
        readonly string value;

        public NSString(string str)
        {
            value = str;
        }

        public static explicit operator NSString(string str)
        {
            return str == null ? null : new NSString(str);
        }

        public override string ToString()
        {
            return value;
        }
    }

    public class NSData : NSObject
    {
        readonly byte[] bytes;

        NSData(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public nuint Length => (nuint)bytes.Length;

        public byte[] ToArray() => (byte[])bytes.Clone();

        // The file's bytes, or null when there is no such file.
        public static NSData FromFile(string path)
        {
            return File.Exists(path) ? new NSData(File.ReadAllBytes(path)) : null;
        }
    }

    public class NSError : NSObject
    {
        public static readonly NSString NSUrlErrorDomain = new NSString("NSURLErrorDomain");

        public NSError(NSString domain, nint code, NSDictionary userInfo)
        {
            Code = code;
        }

        public nint Code { get; }
    }

    public enum NSUrlError
    {
        FileDoesNotExist = -1100
    }
}
