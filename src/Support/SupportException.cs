/*
 * Exception type that carries only a message string, passed on to Exception.
 */
using System;

namespace Support
{
	internal class SupportException : Exception
	{ 
		public SupportException(string strMessage) : base(strMessage)
		{
		}
	}
}
