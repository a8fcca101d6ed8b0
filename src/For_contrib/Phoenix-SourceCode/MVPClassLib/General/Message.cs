/*
 * Empty class that serves as the type of a view's error message.
 */
using System;

namespace MVPClassLib.General
{
    public class Message
    {
    }
}
