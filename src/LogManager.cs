/*
 * Copies every Unity log message into outLog.txt under the persistent data path, deleting any
 * earlier file at Start so each run begins with an empty log.
 */
using UnityEngine;
using System.IO;  //引入System.IO

public class LogManager : MonoBehaviour
{
    private string LogPath;
    void Start()
    {

        LogPath = Path.Combine(Application.persistentDataPath, "outLog.txt");

        if (File.Exists(LogPath))
        {

            File.Delete(LogPath);  //如果原来有日志，删除，目的是生成新的日志，只能在APP开始时写，不能回调中写，不然会清空日志
        }

        Application.RegisterLogCallback(HandleLog);  //注册回调函数

    }

    //使用回调函数写日志
    void HandleLog(string logString, string stackTrace, LogType type)
    {
        // Reopens the file in append mode for each message and writes only the message text,
        // dropping the stack trace and log type.
        using (StreamWriter writer = new StreamWriter(LogPath, true, System.Text.Encoding.UTF8))  //将日志覆盖添加到LogPath路径中outLog.txt里
        {
            writer.WriteLine(logString);
        }
    }
}
