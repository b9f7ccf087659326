/*
 * Unity asset of shop entries with page, reward, name, pricing, unlock level, discount,
 * description and icon fields.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class table_shopitem : ScriptableObject
{
    public List<item_shopitem> items = new List<item_shopitem>();
}

[Serializable]
public class item_shopitem
{
    public int ID;
    public int PageType;        //商城页签类型，1：物品 2：元宝  3：礼包
    public int RewardID;        //RewardTable中的奖励Id  若ShopName为“十连抽”则具体根据条目中的PrizeRate计算
    /// <summary>
    /// String fields start empty rather than null on instances created in code.
    /// </summary>
    public string ShopName = string.Empty;    //商品名字
    public string SaleType = string.Empty; ///例如，10元购买67元宝，字符串内容为10元，常用在前端元宝（60+7）区域，用字符串表示。
    public string MoneyType = string.Empty; ///例如，10元购买67元宝，字符串内容为元，用在前端元宝（60+7）区域上方的显示。
    public int UnlockLevel;       //开启等级
    /// <summary>
    /// Prize is a float here, while the shop icon table stores its Prize as an int.
    /// </summary>
    public float Prize;         //价格 ，印度尼西亚价格*10  新台币改成小数点保留2位
    public int Discount;        //折扣
    public string Description = string.Empty; //描述
    public string Icon = string.Empty;         ///商城物品和一键购买和商城解锁共用图标资源名字。
} 
