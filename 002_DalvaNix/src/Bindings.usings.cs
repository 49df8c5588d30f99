using System.Dynamic;
using System.Security.Cryptography;

using Android.Runtime;
