/*
 * Groups the request messages for the event. Each nested class gives its server command and, where
 * needed, builds the request body or reads reply fields before passing the reply to the base
 * handler.
 */
using System.Collections.Generic;
using BaseCallBack;
using Obdemex.Xml;
using Obdemex.Extension;
using MyExtension;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Variables;
using UnityEngine;


public class FacebookEventMessages
{
    public class FacebookGetEventMessage : BaseMessageObject
    {
        public FacebookGetEventMessage()
        {
            // -1 means no reply yet. The reply's state overwrites it, and FacebookEventController
            // acts on 0 and 1.
            state = -1;
        }

        protected override string command
        {
            get { return "get_facebook_event"; }
        }

        public int state { get; private set; }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // Stored before the base handler runs.
            state = o.GetInt("state");
            return base.onExtensionResponse(cmd, o);
        }
    }

    public class IgnoreFacebookEventMessage : BaseMessageObject
    {
        protected override string command
        {
            get { return "ignore_facebook_event"; }
        }
    }

    public class AcceptFacebookEventMessage : BaseMessageObject
    {
        public AcceptFacebookEventMessage(ISFSArray a)
        {
            playerList = a;
        }

        /// <summary>
        /// Builds the same array shape as the ISFSArray constructor and keeps the list order.
        /// </summary>
        public AcceptFacebookEventMessage(List<string> playerTagList)
        {
            ISFSArray tags = SFSArray.NewInstance();
            for (int i = 0; i < playerTagList.Count; i++)
            {
                tags.AddUtfString(playerTagList[i]);
            }
            playerList = tags;
        }

        protected override string command
        {
            get { return "check_accept_fb_event"; }
        }

        public ISFSArray playerList { get; private set; }
        public ISFSArray playerSuccessList { get; private set; }

        /// <summary>
        /// The tags travel under the key player_list.
        /// </summary>
        protected override ISFSObject createMessage()
        {
            ISFSObject oj = SFSObject.NewInstance();
            oj.PutSFSArray("player_list", playerList);
            return oj;
        }


        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            return base.onExtensionResponse(cmd, o);
        }
    }

    public class ReceiveFacebookEventRewardMessage : BaseMessageObject
    {
        protected override string command
        {
            get { return "receive_fb_event_reward"; }
        }

        public int receivedDiamond { get; private set; }

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // The granted diamond count comes from key d and is stored before the base handler
            // runs.
            receivedDiamond = o.GetInt("d");
            return base.onExtensionResponse(cmd, o);
        }
    }

   
}
