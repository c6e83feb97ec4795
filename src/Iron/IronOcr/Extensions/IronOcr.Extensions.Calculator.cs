/*
 * Evaluates a postfix (reverse Polish) expression: the trimmed text is split on one separator
 * character, then each token pushes a number or a variable value, or pops values for one of four
 * binary operators or five single-argument math functions, leaving one result on an untyped stack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace IronOcr.Extensions { internal static class ExpressionCalculator {
public static double Evaluate(string expression, double[] variables) {
 var trimmed = expression.Trim();
 char[] separators = new char[1] { (char)ugszaq.ydkbom(46) };
 var tokens = trimmed.Split(separators);
 var stack = new Stack();
 foreach (var token in tokens)
 {
  // Only the first character is checked, so an empty token from two adjacent separators throws
  // IndexOutOfRangeException; double.Parse uses the current culture.
  if (char.IsDigit(token[0]))
  {
   stack.Push(double.Parse(token));
  }
  else if (token[0] == ugszaq.ydkbom(89))
  {
   // The rest of the token is a zero-based index into variables; a non-numeric or out-of-range
   // index throws.
   stack.Push(variables[int.Parse(token.Substring(1))]);
  }
  else
  {
   // The top value is the right operand: for tokens 3, 4 and the subtraction token, 4 is popped
   // first, then 3, and 3 − 4 = −1 is pushed; functions use only this value.
   double operand = (double)stack.Pop();
   if (token == ugszat.ydkbow("", 57714)) stack.Push((double)stack.Pop() + operand);
   else if (token == ugszat.ydkbow("", 58575)) stack.Push((double)stack.Pop() - operand);
   else if (token == ugszat.ydkbow("", 59005)) stack.Push((double)stack.Pop() * operand);
   else if (token == ugszat.ydkbow("", 57678)) stack.Push((double)stack.Pop() / operand);
   else if (token == ugszat.ydkbow("", 60289)) stack.Push(Math.Sin(operand));
   else if (token == ugszat.ydkbow("", 62992)) stack.Push(Math.Cos(operand));
   else if (token == ugszat.ydkbow("", 61766)) stack.Push(Math.Log(operand));
   else if (token == ugszat.ydkbow("", 61930)) stack.Push(Math.Exp(operand));
   else if (token == ugszat.ydkbow("", 59755)) stack.Push(Math.Sqrt(operand));
   else throw new ArgumentException(ugszat.ydkbow("", 60699) + token);
  }
 }
 if (stack.Count != 1)
 {
  throw new ArgumentException(ugszat.ydkbow("", 59731));
 }
 return (double)stack.Pop();}}}
