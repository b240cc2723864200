/*
 * A subclass of SimpleVList for chat that adds no members.
 */
using UnityEngine;

public class SimpleVListForChat : SimpleVList
{

    }
