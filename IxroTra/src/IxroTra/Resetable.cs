/*
 * An attribute with no members, so applying it only marks the target.
 */
using System;


namespace IxroTra
{
    public class Resetable : Attribute
    {
        public Resetable()
        {
        }
    }
}
