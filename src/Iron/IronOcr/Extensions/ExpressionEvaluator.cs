/*
 * Evaluates a comma-separated postfix expression over doubles. Numeric literals and #index
 * variable references are pushed onto a stack, and each operator token pops its operands and
 * pushes the result. A valid expression leaves exactly one value on the stack, and that value is
 * returned.
 */
using System;
using System.Collections;
namespace IronOcr.Extensions;
internal static class ExpressionEvaluator
{
    public static double Evaluate(string expression, double[] variables)
    {
        string text = expression.Trim();
        char[] separator = new char[1] { ',' };
        string[] tokens = text.Split(separator);
        Stack stack = new Stack();
        for (int i = 0; i < tokens.Length; i++)
        {
            string token = tokens[i];
            // A token that starts with a digit is parsed as a literal, and a "#" followed by an
            // index reads the variables element at that index.
            if (char.IsDigit(token[0]))
            {
                stack.Push(double.Parse(token));
            }
            else if (token[0] == '#')
            {
                stack.Push(variables[int.Parse(token.Substring(1))]);
            }
            else
            {
                // The top of the stack is the right operand: with "#0,2,sub" and variables {5},
                // operand is 2 and the pushed result is 5 - 2 = 3. The unary functions use only
                // this value.
                double operand = (double)stack.Pop();
                switch (token)
                {
                    case "add":
                        stack.Push((double)stack.Pop() + operand);
                        break;
                    case "sub":
                        stack.Push((double)stack.Pop() - operand);
                        break;
                    case "mul":
                        stack.Push((double)stack.Pop() * operand);
                        break;
                    case "div":
                        stack.Push((double)stack.Pop() / operand);
                        break;
                    case "sin":
                        stack.Push(Math.Sin(operand));
                        break;
                    case "cos":
                        stack.Push(Math.Cos(operand));
                        break;
                    case "log":
                        stack.Push(Math.Log(operand));
                        break;
                    case "exp":
                        stack.Push(Math.Exp(operand));
                        break;
                    case "sqrt":
                        stack.Push(Math.Sqrt(operand));
                        break;
                    default:
                        throw new ArgumentException("Unknown token: " + token);
                }
            }
        }
        // Leftover values fail here, as in "1,2" with no operator. An operator that finds too few
        // values fails earlier, because Stack.Pop throws InvalidOperationException when the stack
        // is empty.
        if (stack.Count != 1)
        {
            throw new ArgumentException("Invalid expression.");
        }
        return (double)stack.Pop();
    }
}
