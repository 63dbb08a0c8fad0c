// Stand-in for the AndroidNativeFunctions plug-in: native alert dialogs, printed here, and the
// connectivity check.
using System;
using System.Net.NetworkInformation;

public static class AndroidNativeFunctions {

	// Whether this machine has a network up; a test may set it.
	public static bool connected = NetworkInterface.GetIsNetworkAvailable();

	public static void ShowAlert(string message, string title, string positive, string neutral, string negative, Action<int> onClick){
		Console.WriteLine(title + ": " + message + " [" + positive + "]");
	}

	public static bool isConnectInternet(){
		return connected;
	}
}
