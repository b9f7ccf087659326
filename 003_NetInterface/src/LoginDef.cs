/*
 * Holds the center server endpoint and the login type strings as static, non-const fields, so code
 * can reassign them at runtime.
 */
using UnityEngine;

public class LoginDef
{
    public LoginDef()
    {

    }

	public static string CenterServerIP = "10.0.0.194";
	public static int CenterServerPort = 9501;	
	
	public static string GoogleLoginType = "google";
	public static string GuestLoginType = "guest";
	public static string MivitoLoginType = "mivito";
	public static string WebLoginType = "web";
}
