/*
 * Routes log messages to the GenericLogger components found on the loggingProfile object, and each
 * component decides per LogMode whether to accept a message. The static Self property finds the
 * scene's EvilLogger on first use, gathers those components and calls Init on each. When
 * DebugLogRedirection is set, Awake hooks Unity's log callback, so engine messages are mapped to a
 * LogMode and sent through the same static log path.
 */
using UnityEngine;
using System;

public enum LogMode
{
    fatalerror,
    error,
    warning,
    info,
    debug,
    data,
    custom1,
    custom2,
    custom3
}

public class EvilLogger : MonoBehaviour
{

    protected GenericLogger[] loggers;
    protected static EvilLogger logger;
    public Transform loggingProfile;
	
	public static EvilLogger Self{
		get{
			if(logger==null)
			{
				logger = FindObjectOfType(typeof(EvilLogger)) as EvilLogger;
				// If the scene has no EvilLogger, this returns null and the search runs again on
				// the next access.
				if(logger==null) return null;
				// Without a profile, loggers stays null, so log drops every message.
				if (logger.loggingProfile != null)
				{
                    logger.loggers = logger.loggingProfile.gameObject.GetComponents<GenericLogger>();
                    
                    foreach (GenericLogger gl in logger.loggers)
                    {
                        gl.Init();
                    }
				}
					

			}
			return logger;
		}
	}

    public bool DebugLogRedirection;

    public void Awake()
    {

        if (DebugLogRedirection)
        { 
            // Only messages raised after this Awake reach HandleLog.
            Application.RegisterLogCallback(HandleLog);
        }
    }


    public void HandleLog(string logString, string stackTrace, LogType type)
    {

        // Info is kept for any LogType that no case below matches.
        LogMode mode = LogMode.info;
        switch (type)
        { 
            
            case LogType.Log:
                mode = LogMode.info;
                break;

            case LogType.Assert:
                mode = LogMode.debug;
                break;
            
            case LogType.Warning:
                mode = LogMode.warning;
                break;
            
            case LogType.Exception:
                // Only exceptions get their stack trace appended, on a new line after the message.
                logString = logString + "\n" + stackTrace;
                mode = LogMode.error;
                break;
            
            case LogType.Error:
                mode = LogMode.error;
                break;

        
        }
        log(logString, mode);

    }

    public static void log(object _toLog, LogMode _mode)
    {
		// Reading Self here also runs the lazy setup on the first call.
		if(Self == null || Self.loggers == null)
			return;

        foreach (GenericLogger gl in Self.loggers)
        {
            if(gl.canILog(_mode)){
                gl.log(_toLog, _mode);
            }
                
        }
    }

    public static void log(object _toLog)
    {
        log(_toLog, LogMode.info);
    }

    public static void logSystemInfo()
    {
        string toLogger = "Platform: " + SystemInfo.operatingSystem +
                        "\nMemory: " + SystemInfo.systemMemorySize + 
                        "\nVRAM: " + SystemInfo.graphicsMemorySize + 
                        "\nShader Level: " + SystemInfo.graphicsShaderLevel + 
                        "\nShadows: " + (SystemInfo.supportsShadows ? "YES" : "NO") +
                        "\nRenderTextures: " + (SystemInfo.supportsRenderTextures ? "YES" : "NO") +
                        "\nImageEffects: " + (SystemInfo.supportsImageEffects ? "YES" : "NO") +
                        "\nFillRate: " + SystemInfo.graphicsPixelFillrate + 
                        "\nRenderTargets: " + SystemInfo.supportedRenderTargetCount;


        // The summary goes out as a single info message, so only loggers that accept info receive
        // it.
        log(toLogger, LogMode.info);
    }
}
