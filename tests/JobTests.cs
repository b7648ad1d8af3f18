using System.Reflection;
using UnityEngine;
using Xunit;

public class JobTests
{
	[Fact]
	public void SaveDataKeepsDefaultsAndEveryChange ()
	{
		Play.Start ();
		Assert.Contains ("\"rC_U\":1,\"yC_U\":0", Play.Save);
		Assert.Contains ("\"l1\":1,\"l2\":0", Play.Save);
		Assert.Contains ("\"sou\":1,\"mus\":1", Play.Save);
		data_utility data = data_utility.instance;
		FieldInfo[] fields = typeof (data_utility).GetFields (BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
		for (int i = 0; i < fields.Length; i++) {
			fields[i].SetValue (data, fields[i].FieldType == typeof (bool) ? true : i + 2);
		}
		data.save_data ();
		foreach (FieldInfo f in fields) {
			f.SetValue (data, f.FieldType == typeof (bool) ? false : 0);
		}
		data.load_file ();
		for (int i = 0; i < fields.Length; i++) {
			Assert.Equal (fields[i].FieldType == typeof (bool) ? true : i + 2, fields[i].GetValue (data));
		}
		Play.ToMenu ();
		Assert.Same (data, data_utility.instance);
		Assert.Single (Engine.objects.FindAll (o => o.name == "data_utility"));
	}
}
