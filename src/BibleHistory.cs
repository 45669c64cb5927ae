/*
 * Holds a private dictionary that maps string keys to BookHistory values.
 */
using System.Collections.Generic;
using UnityEngine;

public class BibleHistory
{
	private Dictionary<string, BookHistory> _books;
}
