/// <summary>
/// Converts between ParameterSet and string forms. The plain-string and JSON forms are handled by
/// ParameterSet's own methods, while DollarToParamSet parses a tagged format in this class.
/// Example: "&lt;$name$&gt;:  Bob , &lt;$age$&gt;: 3," yields name="Bob" and age="3". Each segment
/// starts at "&lt;$" and runs to the next "&lt;$" or to the end of the string. The key is the text
/// before "$&gt;". The value drops everything up to and including its first colon, then drops
/// everything from its last comma on. Text before the first "&lt;$" is ignored, a segment without
/// "$&gt;" is logged and skipped, and input with no "&lt;$" returns an empty set.
/// </summary>
public class PluginParamUtil {

    public static string ParamSetToString(ParameterSet paramSet)
    {
        if (paramSet == null)
        {
            return string.Empty;
        }
        return paramSet.ToString();
    }

    public static ParameterSet StringToParamSet(string str)
    {
        ParameterSet paramSet = new ParameterSet();
        paramSet.FromString(str);

        return paramSet;
    }

    public static ParameterSet JsonToParamSet(string json)
    {
        ParameterSet paramSet = new ParameterSet();
        paramSet.FronJson(json);

        return paramSet;
    }

    public static ParameterSet DollarToParamSet(string d)
    {
        ParameterSet paramSet = new ParameterSet();
        int indexStart = 0;
        int indexEnd = 0;
        int index = 0;
        string val = string.Empty;
        string key = string.Empty;
        string multiStr = string.Empty;
        while (true)
        {
            indexStart = d.IndexOf("<$", indexEnd);
            if (indexStart == -1)
            {
                break;
            }

            indexEnd = d.IndexOf("<$", indexStart + 2);
            if (indexEnd == -1)
            {
                multiStr = d.Substring(indexStart + 2);
            }
            else
            {
                multiStr = d.Substring(indexStart + 2, indexEnd - indexStart - 2);
            }

            index = multiStr.IndexOf("$>");
            if (index == -1)
            {
                ScreenLog.LogMessage(string.Format("Error Param Tag"));
            }
            else
            {
                key = multiStr.Substring(0, index).Trim();
                val = multiStr.Substring(index + 2);
                index = val.IndexOf(":");
                if (index != -1)
                {
                    val = val.Substring(index + 1).TrimStart();
                }
                index = val.LastIndexOf(",");
                if (index != -1)
                {
                    val = val.Substring(0, index).TrimEnd();
                }
                paramSet.AddParam<string>(key, val);
            }

            if (indexEnd == -1)
            {
                break;
            }
        }
        return paramSet;
    }

}
