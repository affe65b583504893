/*
 * Provides one shared Logger through the lazily created logger property; logToFile takes a file
 * name and a list of lines.
 */
using System.Collections.Generic;
using Object = UnityEngine.Object;

public class Logger{
    private static Logger _logger;

    public static Logger logger{
        get{
            if (_logger == null){
                _logger = new Logger();
            }
            return _logger;
        }
    }

    public void logToFile(string fileName, List<string> logs){
       
    }
}
