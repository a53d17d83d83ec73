using UnityEngine;
using System;

/// <summary>
/// One output of EvilLogger: it writes the messages of the modes it accepts to standard output.
/// </summary>
public class GenericLogger : MonoBehaviour
{
	public LogMode[] modes = new LogMode[0];

	public virtual void Init()
	{
	}

	public virtual bool canILog(LogMode mode)
	{
		return Array.IndexOf(modes, mode) >= 0;
	}

	public virtual void log(object _toLog, LogMode _mode)
	{
		Console.WriteLine("[" + _mode + "] " + _toLog);
	}
}
