/*
 * An attribute that takes a text argument, which its constructor neither stores nor exposes.
 */
using System;

internal class TextTagAttribute 
    : Attribute
{
    public TextTagAttribute(string text)
    {
    }
}
