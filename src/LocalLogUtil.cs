/*
 * Writes Unity log messages to Debug.txt under persistentDataPath, outside the editor. HandleLog
 * queues each message, and Update appends the queue to the file each frame with a local timestamp.
 * One instance persists across scenes and is created on demand. Initialize must run to set up the
 * queue and the callback.
 */
using UnityEngine;
using System.Text;
using System.IO;
using System.Collections.Generic;

/// <summary>
/// 本地日志记录
/// </summary>
public class LocalLogUtil : MonoBehaviour
{
    /// <summary>
    /// 单件
    /// </summary>
    private static LocalLogUtil m_pInstance;

    /// <summary>
    /// 日志写入文件队列
    /// </summary>
    private static List<string> m_pWriteTxtList;

    /// <summary>
    /// 输出路径
    /// </summary>
    private string m_strOutPath;

    /// <summary>
    /// 获取本地日志工具单件实体
    /// </summary>
    public static LocalLogUtil GetInstance
    {
        get
        {
            if (m_pInstance == null)
            {
                // An existing instance in the scene is reused before a new GameObject is created.
                m_pInstance = FindObjectOfType<LocalLogUtil>();
                if (m_pInstance == null)
                {
                    GameObject pObj = new GameObject();
					pObj.name = "LocalLogUtilController";
                    m_pInstance = pObj.AddComponent<LocalLogUtil>();
                }
            }
			return m_pInstance;
        }
    }

	/// <value><c>true</c> if this instance has instance; otherwise, <c>false</c>.</value>
	public static bool HasInstance
	{
		get{ return m_pInstance != null;}
	}

    void Awake()
    {
        // Passing the component keeps its whole GameObject alive across scene loads.
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        if (Application.isEditor)
        {
            // In the editor the logger removes itself, so no file is written.
            Destroy(gameObject);
        }
        else
        {
            m_pWriteTxtList = new List<string>();
            m_strOutPath = Application.persistentDataPath + "/"
                + "Debug" + ".txt";
            Application.RegisterLogCallback(HandleLog);
        } 
    }

    void Update()
    {
        if (m_pWriteTxtList.Count > 0)
        {
            // The loop works on a snapshot, so messages logged during the flush wait for the next
            // frame.
            string[] list = m_pWriteTxtList.ToArray();
            for (int i = 0; i < list.Length; ++i)
            {
                // The file is opened in append mode for each line, so earlier sessions' logs are
                // kept.
                using (StreamWriter sw = new StreamWriter(m_strOutPath, true, Encoding.UTF8))
                {
                    sw.WriteLine(System.DateTime.Now.ToLocalTime().ToString() + "-" + list[i]);
                }
                // Remove drops the first equal string, so duplicate messages are still each
                // removed once.
                m_pWriteTxtList.Remove(list[i]);
            }
        }
    }

    void OnDestroy()
    {
        m_pInstance = null;
        if (m_pWriteTxtList != null)
        {
            m_pWriteTxtList.Clear();
            m_pWriteTxtList = null;
        }
    }

    /// <summary>
    /// 日志捕获
    /// </summary>
    /// <param name="strLogString"></param>
    /// <param name="strStackTrace"></param>
    /// <param name="eLogType"></param>
    void HandleLog(string strLogString, string strStackTrace, LogType eLogType)
    {
        // Entries take the form "Type|message".
        m_pWriteTxtList.Add(eLogType + "|" + strLogString);
        // Stack traces are saved only for errors and exceptions.
        if (eLogType == LogType.Exception || eLogType == LogType.Error)
        {
            m_pWriteTxtList.Add(eLogType + "|" + strStackTrace);
        }
    }
}
