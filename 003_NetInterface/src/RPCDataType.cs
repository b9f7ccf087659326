/*
 * Row classes for static data tables, all deriving from refBase, each holding one row's columns as
 * public fields.
 */
using System.Collections.Generic; //Queue<T>的命名空间；  
using System.Linq; //List求Max,Min的命名空间;

//所有表数据索引 
public class refBase
{
    public refBase()
    {

    }
}

//选择头像的表
public class refChooseAvatar : refBase
{
    public int ID;
    public string PicName;
    public string Gender;
    public string Icon;
}

//文件名： D2TableRefInfo_Test.txt
public class refTest : refBase
{
    public int it;
    public string str;
}
