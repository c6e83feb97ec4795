/*
 * Five sealed internal exception types, each only passing its message to the base Exception; they
 * add no fields or behaviour, so callers can tell failures apart only by catching a specific type.
 */
using System;
namespace IronOcr.Extensions { internal sealed class InputException : Exception {

public InputException(string message) : base(message) {} }
internal sealed class OutputException : Exception {

public OutputException(string message) : base(message) {} }
internal sealed class ParseException : Exception {

public ParseException(string message) : base(message) {} }
internal sealed class ValidationException : Exception {

public ValidationException(string message) : base(message) {} }
internal sealed class StateException : Exception {

public StateException(string message) : base(message) {} }}
