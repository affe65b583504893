// THROWAWAY wave-2 kit declaration (not the game): delete this file when the real class is written.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Sfs2X;
using Sfs2X.Core;
using Sfs2X.Entities;
using Sfs2X.Entities.Data;

public enum PaymentFunction { BOOST_BATTLE_REWARD = 2200, BUILDER = 2201, BUY_DIAMOND = 2202, BUY_FOOD = 2203, BUY_GOLD = 2204, BUY_MATERIAL = 2205, BUY_REINFORCE = 2206, BUY_SHIELD = 2207, RESET_ACCOUNT = 2208, SPECIAL_OFFER = 2209, SUBSCRIPTION_REINFORCE = 2210, UNKNOW = 2211 }
