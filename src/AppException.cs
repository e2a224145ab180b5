/*
 * Application-specific exception whose three constructors pass the message and inner exception to
 * Exception.
 */
using System;
using System.Security.Permissions;

public sealed class AppException : Exception {
    public AppException() : base() { }
    public AppException(string message) : base(message) { }
    public AppException(string message,Exception innerException): base(message,innerException) { }
}
