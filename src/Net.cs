/*
 * Sends HTTP GET requests on a background thread and queues their replies for another thread to
 * collect. Callers put URLs in the send queue, and the worker loop polls every 50 ms. On each pass
 * it takes one URL, fetches it through the Net singleton and puts the response text in the result
 * queue. Each queue is locked on itself because the worker and the callers reach it from different
 * threads. Net builds its MsgThread on the first GetInstance call, and that constructor starts the
 * worker.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.IO;
using System.Threading;
using System.Text;
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;

public class MsgThread
{
    //创建两个队列准备存放数据
    private Queue<String> SendQue; //存放待发送的数据
    private Queue<String> ResultQue; //存放返回的数据s
    public static MsgThread Instance;

    //声明线程
    private Thread MsgThead;
    /// <summary>
    /// Marked volatile so the worker sees the change that CloseThead makes from another thread.
    /// </summary>
    private volatile bool running = true;

    public MsgThread()
    {
        SendQue = new Queue<String>();
        ResultQue = new Queue<String>();
        MsgThead = new Thread(MsgProcess);
        // A background thread does not keep the process alive at exit.
        MsgThead.IsBackground = true;
        MsgThead.Start();
        Debug.Log("消息线程开启");
        Instance = this;
    }


    private void MsgProcess()
    {
        while (running)
        {
            if (GetSendQueCount() > 0)
            {
                // A failed request is logged and dropped: its URL has already left the queue and
                // no result is queued for it.
                try
                {
                    String url;
                    lock (SendQue) { url = SendQue.Dequeue(); }
                    String result = Net.GetInstance().SendMsgToServer(url);
                    EnResultQue(result);
                    Debug.Log(result);
                }
                catch (Exception ee)
                {
                    Debug.Log("访问服务器异常:" + ee.Message);
                }
            }
            Thread.Sleep(50);
        }
    }
    public void CloseThead()
    {
        // Clearing the flag ends the loop after the current pass; a request in progress finishes first.
        running = false;
        Debug.Log("消息线程关闭");
    }

    public void EnSendQue(String mUrl)
    {
        lock (SendQue) { SendQue.Enqueue(mUrl); }
    }


    public void EnResultQue(String str)
    {
        lock (ResultQue) { ResultQue.Enqueue(str); }
    }

    public int GetResultQueCount()
    {
        lock (ResultQue) { return ResultQue.Count; }
    }


    public String GetResultQueData()
    {
        // Queue.Dequeue throws on an empty queue, so callers check GetResultQueCount first.
        lock (ResultQue) { return ResultQue.Dequeue(); }
    }

    public int GetSendQueCount()
    {
        lock (SendQue) { return SendQue.Count; }
    }
}


public class Net
{
    private static Net Instance;

    private Net()
    {
        m_MsgThread = new MsgThread();
    }

    public static Net GetInstance()
    {
        if (Instance == null)
        {
            Instance = new Net();
            return Instance;
        }
        else
        {
            return Instance;
        }
    }


    public MsgThread m_MsgThread;

    public String SendMsgToServer(String url)
    {
        //构造httpWebRequset对象
        HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;

        request.Method = "GET";

        //读取回复
        HttpWebResponse response = request.GetResponse() as HttpWebResponse;
        Stream responseStream = response.GetResponseStream();

        StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
        // The whole body is read as UTF-8 text; an error status makes GetResponse throw before
        // this point, and MsgProcess logs that exception.
        string result = reader.ReadToEnd();

        responseStream.Close();
        reader.Close();
        Debug.Log(result);
        return result;
    }

    public void CloseMsgThread()
    {
        m_MsgThread.CloseThead();
    }
}
