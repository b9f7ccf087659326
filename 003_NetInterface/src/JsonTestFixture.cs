/*
 * String-parsing checks for plugin parameters that only log their results; the serialisation and
 * callback tests are empty. TestDollarString parses through PluginParamUtil, while
 * TestMessageParams splits a message string by hand around its two delimiters.
 */
using LitJson;
using UnityEngine;


public class JsonTestFixture
{
    public void TestDeserializeJson()
    {
    }

    public void TestSerializeJson()
    {
        
    }
    public void TestAndroidCallbackParams()
    {
    }

    public void TestDollarString()
    {
        string str = "<$skus$>:gem1200:gem14000;gem6500;gem500";
        Debug.Log(str);
        ParameterSet set = PluginParamUtil.DollarToParamSet(str);
        string skus = set.GetParam<string>("skus");
        Debug.Log(skus);
    }

    public void TestMessageParams()
    {
        string params1 = "<$messageName$>:AllPurchase, <$paramValues$>:<$skus$>:gem1200:gem14000;gem6500;gem500";
        Debug.Log(params1);
        string NAME_DELIMITER = "<$messageName$>";
        string PARAMS_DELIMITER = "<$paramValues$>";

        int index = 0;
        int startIndexName = params1.IndexOf(NAME_DELIMITER);
        int endIndexName = params1.IndexOf(PARAMS_DELIMITER);

        // Takes the text between the two delimiters, here ":AllPurchase, ". The next two steps cut
        // it after the first colon and before the last comma, giving "AllPurchase".
        string messageName = params1.Substring(startIndexName + NAME_DELIMITER.Length, endIndexName - startIndexName - NAME_DELIMITER.Length);

        index = messageName.IndexOf(":");
        if (index != -1)
        {
            messageName = messageName.Substring(index + 1).TrimStart();
        }

        index = messageName.LastIndexOf(",");
        if (index != -1)
        {
            messageName = messageName.Substring(0, index).TrimEnd();
        }

        // Takes everything after the params delimiter. Cutting after the first colon leaves
        // "<$skus$>:gem1200:gem14000;gem6500;gem500", and since there is no comma the last step
        // changes nothing.
        string paramsString = params1.Substring(endIndexName + PARAMS_DELIMITER.Length);
        index = paramsString.IndexOf(":");
        if (index != -1)
        {
            paramsString = paramsString.Substring(index + 1).TrimStart();
        }
        index = paramsString.LastIndexOf(",");
        if (index != -1)
        {
            paramsString = paramsString.Substring(0, index).TrimEnd();
        }

        Debug.Log(messageName);
        Debug.Log(paramsString);

    }
}
