/*
 * Lazily created singleton that holds the global chat history, sorted newest first. The history is
 * loaded in at most two requests, and pushed messages are added as they arrive. Registered
 * OnNewMessage handlers receive the unread count and the latest message. The unread count rises
 * only while no ChatDialog instance exists, and getGlobalChat resets it to zero. onConnectionLost
 * drops the singleton, so the next getIns starts with empty history and a fresh request budget.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Entities.Data;

public class GlobalChatManager
{
    private static GlobalChatManager ins;
    public class ChatGlobalSort : IComparer<ISFSObject>
    {
        private static ChatGlobalSort ins;
        public static ChatGlobalSort getIns()
        {
            if (ins == null)
            {
                ins = new ChatGlobalSort();
            }
            return ins;
        }

        /// <summary>
        /// Descending by the "t" field, so a message with t 200 sorts before one with t 100.
        /// </summary>
        public int Compare(ISFSObject x, ISFSObject y)
        {
            long timeX = x.GetLong("t");
            long timeY = y.GetLong("t");
            if (timeY > timeX)
            {
                return 1;
            }
            else if (timeY == timeX)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
    }
    private int newMessage;
    private List<OnNewMessage> listHandle = new List<OnNewMessage>();
    private List<ISFSObject> globalChat = new List<ISFSObject>();
    /// <summary>
    /// Request budget shared by initGlobalChat and handleGetWorldChat. At most two history requests
    /// are sent per instance.
    /// </summary>
    private int turnSend=2;
    private int limit=100;
    public GlobalChatManager()
    {
    }

    public static GlobalChatManager getIns()
    {
        if (ins == null)
        {
            ins = new GlobalChatManager();
        }
        return ins;
    }

    public int getNewMes
    {
        get
        {
            return newMessage;
        }
    }

    public List<ISFSObject> getGlobalChat()
    {
        newMessage = 0;
        callbackListHandle();
        callbackMesseage(getNewMessage());
        // Returns a copy, so later additions here do not change the list ChatDialog is showing.
        return new List<ISFSObject>(globalChat);
    }

    public void initGlobalChat()
    {
        if (turnSend > 0)
        {
            turnSend--;
            GlobalService.getWorldchat(0, limit);
        }
    }

    public void onExtensionResponse(string cmd, ISFSObject data)
    {
        if("global_chat".Equals(cmd)) {
            handleGlobalChat(data);
        } else if("get_world_chat_messages".Equals(cmd)) {
            handleGetWorldChat(data);
        }
    }

    private void handleGetWorldChat(ISFSObject data)
    {
            ISFSArray arrs = data.GetSFSArray("arr");
        for (int i = 0; i < arrs.Count; i++)
        {
            ISFSObject so = arrs.GetSFSObject(i);
            string str = so.GetUtfString("c");
            // Each history entry carries its full message as a JSON string in "c", and it is
            // parsed into the stored object.
            so = SFSObject.NewFromJsonData(str);
            globalChat.Add(so);
        }
        globalChat.Sort(ChatGlobalSort.getIns());
        // A first page shorter than limit triggers one more request, with -1 as its first
        // argument, while budget remains.
        if(arrs.Count < limit && turnSend > 0)
        {
            turnSend--;
            GlobalService.getWorldchat(-1, limit);
        }
    }

    private void handleGlobalChat(ISFSObject o)
    {
        globalChat.Add(o);
        globalChat.Sort(ChatGlobalSort.getIns());
        // While the dialog is open a message is not counted as unread, and no handler is notified.
        if (ChatDialog.instance == null)
        {
            newMessage++;
            callbackListHandle();
            callbackMesseage(o);
        } 
    }

    private void callbackListHandle()
    {
        for (int i = 0; i < listHandle.Count; i++)
        {
            if (listHandle[i] != null)
            {
                listHandle[i].OnChangeValue(newMessage);
            }
        }
    }

    private void callbackMesseage(ISFSObject mes)
    {
        for (int i = 0; i < listHandle.Count; i++)
        {
            if (listHandle[i] != null)
            {
                listHandle[i].OnNewMessage(mes);
            }
        }
    }

    private ISFSObject getNewMessage()
    {
        if (globalChat != null && globalChat.Count > 0)
        {
            return globalChat[0];
        }
        return null;
    }

    /// <summary>
    /// With callbakc set, the new handler immediately receives the current count and the newest
    /// message. The message is null when the history is empty.
    /// </summary>
    public void addHandle(OnNewMessage child, bool callbakc = false)
    {
        if (child != null)
        {
            listHandle.Add(child);
            if (callbakc)
            {
                child.OnChangeValue(newMessage);
                child.OnNewMessage(getNewMessage());
            }
        }
    }

    public void removeHandle(OnNewMessage child)
    {
        if (child != null)
        {
            listHandle.Remove(child);
        }
    }

    public void onConnectionLost()
    {
        if (ins != null)
        {
            ins = null;
        }
    }
}
