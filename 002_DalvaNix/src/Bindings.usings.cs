using System.Dynamic;
using System.Security.Cryptography;

using Android.InputMethodServices;
using Android.Runtime;
