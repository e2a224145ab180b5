#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

#endregion

#pragma warning disable 1591

public sealed class CustomDatePicker : DateTimePicker
{

	#region Fields - Private

	private System.ComponentModel.IContainer components;

	#endregion

	#region Constructors

	public CustomDatePicker()
    {
        InitializeComponent();
        this.CustomFormat = "yyyyMMdd";
        this.Format = DateTimePickerFormat.Custom;
        this.ImeMode = ImeMode.Disable;
    }

	#endregion

	#region Methods - Protected

	protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

	#endregion

	#region Methods - Private


	private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

    #endregion
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
internal sealed class Resources2 {
    
    private static System.Resources.ResourceManager resourceMan;
    
    private static System.Globalization.CultureInfo resourceCulture;
    
	#region Constructors

	internal Resources2()
    {
    }

	#endregion

	#region Methods - Internal

	internal static System.Resources.ResourceManager GetResourceManager() {
            if (object.ReferenceEquals(resourceMan, null)) {
                System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Gardelor.PageConditionControl", typeof(Resources2).Assembly);
                resourceMan = temp;
            }
            return resourceMan;
        }
        
        
        internal static System.Globalization.CultureInfo GetResourceCulture() {
            return resourceCulture;
        }
        
        
        internal static void SetResourceCulture(System.Globalization.CultureInfo value) {
            resourceCulture = value;
        }

	#endregion
}
public sealed class CustomDateTimePicker : DateTimePicker
{

	#region Fields - Private

	private System.ComponentModel.IContainer components;

	#endregion

	#region Constructors

	public CustomDateTimePicker()
    {
        InitializeComponent();
        this.CustomFormat = "yyyyMMddHHmmss";
        this.Format = DateTimePickerFormat.Custom;
        this.ImeMode = ImeMode.Disable;
    }

	#endregion

	#region Methods - Protected

	protected override void Dispose(bool disposing) {
        if (disposing && (this.components != null)) {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

	#endregion

	#region Methods - Private

	private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

	#endregion
}
public sealed class FlatButton : System.Windows.Forms.Button
{

	#region Fields - Private

	private System.ComponentModel.IContainer components;

	#endregion

	#region Constructors

	public FlatButton()
    {
        this.SetStyle(System.Windows.Forms.ControlStyles.Selectable, false);
        
        InitializeComponent();
        this.Text = "Calendar";
        this.Font = new Font(this.Font.Name, 8.0F);
        this.FlatStyle = FlatStyle.Flat;
        this.FlatAppearance.BorderColor = Color.SlateGray;
        this.BackColor = SystemColors.Control;
    }

	#endregion

	#region Methods - Protected

	protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

	#endregion

	#region Methods - Private

	private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }

	#endregion
}
internal sealed partial class RegistryImageStore
{
	
	#region Fields - Private

    private System.Windows.Forms.ImageList imageList;
    private System.Windows.Forms.ImageList imageList1;

	#endregion

	#region Constructors

    public RegistryImageStore()
    {
    }

	#endregion

	#region Methods - Internal

    internal bool KeyExists(RegistryHive registry, string name)
    {
        
        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        
        try {
            tempRegistryKey = tempRegistryKey.OpenSubKey(name);

            if (tempRegistryKey == null)
            {
                return false;
            }

        } catch {
            return false;
        }

        return true;
    }

    internal bool TryOpenKey(RegistryHive registry, string name, out Microsoft.Win32.RegistryKey registryKey)
    {
        registryKey = null;

        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        try
        {
            tempRegistryKey = tempRegistryKey.OpenSubKey(name);

            if (tempRegistryKey == null)
            {
                return false;
            }

            registryKey = tempRegistryKey;
        }
        catch
        {
            return false;
        }

        return true;
    }
    internal Microsoft.Win32.RegistryKey CreateKey(RegistryHive registry, string name)
    {
        
        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        try {
            tempRegistryKey = tempRegistryKey.CreateSubKey(name);

            return tempRegistryKey;

        } catch {
            return null;
        }
    }

    internal bool DeleteKey(RegistryHive registry, string name)
    {
        
        if (!this.KeyExists(registry, name))
        {
            return false;
        }

        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        
        
        try {
            tempRegistryKey.DeleteSubKey(name);
        } catch {
            return false;
        }

        return true;
    }

    internal bool DeleteKeyTree(RegistryHive registry, string name)
    {
        
        if (!this.KeyExists(registry, name))
        {
            return false;
        }

        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        
        
        try {
            tempRegistryKey.DeleteSubKeyTree(name);
        } catch {
            return false;
        }

        return true;
    }
    internal object ReadValue(RegistryHive registry, string name)
    {
        
        if (!this.KeyExists(registry, name))
        {
            return null;
        }

        Microsoft.Win32.RegistryKey tempRegistryKey = this.GetRootKey(registry);

        
        
        try {
            object obj;
            using (Microsoft.Win32.RegistryKey subKey = tempRegistryKey.OpenSubKey(name))
            {
                obj = subKey.GetValue(string.Empty);
            }

            return obj;

        } catch {
            return null;
        }
    }
    internal object ReadRegistryValue(Microsoft.Win32.RegistryKey subkey, string parameter)
    {
        
        try {
            object obj = subkey.GetValue(parameter);

            return obj;

        } catch {
            return null;
        }
    }
    internal bool WriteDefaultValue(RegistryHive registry, string name, object obj)
    {
        

        Microsoft.Win32.RegistryKey tempRegistryKey = this.CreateKey(registry, name);

        if (tempRegistryKey == null)
        {
            return false;
        }

        try
        {
            tempRegistryKey.SetValue(string.Empty, obj);
            tempRegistryKey.Close();
            return true;
        }
        catch
        {
            return false;
        }
    }

    internal bool WriteKeyValue(Microsoft.Win32.RegistryKey subkey, string parameter, object obj)
    {
        
        try {
            subkey.SetValue(parameter, obj);
            subkey.Close();
            return true;
        } catch {
            return false;
        }
    }
    internal bool WriteNamedValue(RegistryHive registry, string name, string parameter, object obj)
    {
        
        Microsoft.Win32.RegistryKey tempRegistryKey = this.CreateKey(registry, name);
        if (tempRegistryKey == null)
        {
            return false;
        }

        
        try {
            tempRegistryKey.SetValue(parameter, obj);
            return true;
        } catch {
            return false;
        } finally {
            tempRegistryKey.Close();
        }
    }
    
    private Microsoft.Win32.RegistryKey GetRootKey(RegistryHive registry)
    {
        
        Microsoft.Win32.RegistryKey tempRegistryKey = null;

        switch(registry)
        {
            case RegistryHive.ClassesRoot:
                tempRegistryKey = Microsoft.Win32.Registry.ClassesRoot;
                break;

            case RegistryHive.CurrentConfig:
                tempRegistryKey = Microsoft.Win32.Registry.CurrentConfig;
                break;

            case RegistryHive.CurrentUser:
                tempRegistryKey = Microsoft.Win32.Registry.CurrentUser;
                break;

            case RegistryHive.LocalMachine:
                tempRegistryKey = Microsoft.Win32.Registry.LocalMachine;
                break;

            case RegistryHive.PerformanceData:
                tempRegistryKey = Microsoft.Win32.Registry.PerformanceData;
                break;

            case RegistryHive.Users:
                tempRegistryKey = Microsoft.Win32.Registry.Users;
                break;
        }

        
        
        return tempRegistryKey;
    }

    internal System.Windows.Forms.ImageList BuildImageList()
    {
        IconEntry[] registryKeyValues = LoadIconEntries();

        if (registryKeyValues == null)
        {
            registryKeyValues = new IconEntry[0];
        }

        
        if (this.imageList1 == null)
        {
            this.imageList1 = new System.Windows.Forms.ImageList();
            this.imageList1.ColorDepth = ColorDepth.Depth32Bit;
        }

        
        this.imageList1.Images.Clear();

        
        for (int i = 0; i < registryKeyValues.Length; i++)
        {
            IconEntry registryKeyValue = registryKeyValues[i];

            
            if (registryKeyValue.GetImage() != null)
            {
                this.imageList1.Images.Add(registryKeyValue.GetName(), registryKeyValue.GetImage());
            }
        }

        
        return this.imageList1;
    }

    internal IconEntry[] LoadIconEntries()
    {
        
        new IconSetComponent();

        
        if (this.imageList == null)
        {
            
            this.imageList = new System.Windows.Forms.ImageList();
        }
        else
        {
            
            this.imageList.Images.Clear();
        }

        
        this.imageList.ColorDepth = ColorDepth.Depth32Bit;

        
        System.Collections.ArrayList tempArrayList = new System.Collections.ArrayList();

        
        string fontName = "Gardelor";
        string registryKeyName = @"Software";

        Microsoft.Win32.RegistryKey tempregKey = null;

        
        bool success = this.TryOpenKey(RegistryHive.ClassesRoot, registryKeyName, out tempregKey);

        
        if (!success)
        {
            return null;
        }

        
        string[] subkeyNames = tempregKey.GetSubKeyNames();

        
        for (int subkeyCount = 0; subkeyCount < subkeyNames.Length; subkeyCount++)
        {
            try
            {
                
                string subkeyName = subkeyNames[subkeyCount];

                
                Microsoft.Win32.RegistryKey regKey = tempregKey.OpenSubKey(subkeyName);

                
                string[] regKeyValueNames = regKey.GetSubKeyNames();

                
                for (int keyValueCount = 0; keyValueCount < regKeyValueNames.Length; keyValueCount++)
                {
                    try
                    {
                        
                        string keyValueName = regKeyValueNames[keyValueCount];

                        if (keyValueName == fontName)
                        {
                            
                            Microsoft.Win32.RegistryKey tupaiRegKey = regKey.OpenSubKey(keyValueName);

                            
                            object temp1 = tupaiRegKey.GetValue(string.Empty);

                            

                            if (temp1 != null)
                            {
                                
                                string temp2 = temp1.ToString();

                                IconEntry tempRegistryValue = new IconEntry();

                                tempRegistryValue.SetName(subkeyName);
                                tempRegistryValue.SetPath(temp2);

                                
                                string[] temp3 = temp2.Split(',');

                                if (0 < temp3.Length)
                                {
                                    
                                    string temp4 = temp3[0].Trim();

                                    
                                    if (System.IO.File.Exists(temp4))
                                    {
                                        
                                        int temp5 = 0;
                                        if (1 < temp3.Length)
                                        {
                                            
                                            string temp6 = temp3[1].Trim();

                                            if (int.TryParse(temp6, out temp5))
                                            {
                                                if (IconExtractor.ExtractIcon(temp4, temp5, this.imageList, subkeyName))
                                                {
                                                    int temp7 = this.imageList.Images.Count - 1;
                                                    tempRegistryValue.SetImage(this.imageList.Images[temp7]);
                                                }
                                            }
                                        }
                                        else {
                                            if (IconExtractor.ExtractIcon(temp4, temp5, this.imageList, subkeyName))
                                            {
                                                int temp8 = this.imageList.Images.Count - 1;
                                                tempRegistryValue.SetImage(this.imageList.Images[temp8]);
                                            }
                                        }
                                    }
                                }
                                tempArrayList.Add(tempRegistryValue);
                                break;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        
        
        IconEntry[] registryValues = (IconEntry[])tempArrayList.ToArray(typeof(IconEntry));

        return registryValues;
    }
    internal System.Windows.Forms.ImageList CreateImageListDefault(string[] array)
    {
        
        return this.CreateImageList(true, array);
    }
    internal System.Windows.Forms.ImageList CreateImageList(bool blank, string[] array)
    {
        
        
        System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
        imageList.ColorDepth = ColorDepth.Depth32Bit;

        
        IconSetComponent temp0 = new IconSetComponent();

        
        for (int icoCount = 0; icoCount < array.Length; icoCount++)
        {
            System.Drawing.Image image = null;

            
            string signCode = array[icoCount];

            
            string firstPartyRegistryKeyName = @"Software";

            
            string secondPartyRegistryKeyName = "Gardelor";

            
            string temp1 = @"\";

            
            string temp2 = firstPartyRegistryKeyName + temp1 + signCode + temp1 + secondPartyRegistryKeyName;
            Microsoft.Win32.RegistryKey temp3 = null;
            

            
            bool success = this.TryOpenKey(RegistryHive.ClassesRoot, temp2, out temp3);

            
            if (success)
            {
                
                object temp5 = temp3.GetValue(string.Empty);
                if (temp5 != null)
                {
                    
                    string temp6 = temp5.ToString();
                    
                    string temp7 = temp6;
                    char[] temp8 = new char[1];
                    temp8[0] = ',';
                    string[] temp9 = temp7.Split(temp8);

                    
                    if (0 < temp9.Length)
                    {
                        
                        string temp10 = temp9[0].Trim();

                        
                        if (System.IO.File.Exists(temp10))
                        {
                            
                            int temp11 = 0;

                            
                            if (1 < temp9.Length)
                            {
                                
                                string temp12 = temp9[1].Trim();

                                
                                if (int.TryParse(temp12, out temp11))
                                {
                                    image = IconExtractor.ExtractIcon(temp10, temp11);
                                }
                            }
                            else {
                                image = IconExtractor.ExtractIcon(temp10, temp11);
                            }
                        }
                    }
                }
            }

            
            if (blank)
            {
                if (image == null)
                {
                    image = temp0.GetLeadingImage();
                }
                
                imageList.Images.Add(signCode, image);
            }
            else if (image != null)
            {
                imageList.Images.Add(signCode, image);
            }
        }

        
        return imageList;
    }

    #endregion

    #region DataTypes - Internal

	internal sealed partial class IconEntry
	{

        private string registryName;
        private string standardSignaturePath;
        private System.Drawing.Image image;

		#region Constructors

        internal IconEntry()
        {
        }

        internal IconEntry(string registryName, string standardSignaturePath, System.Drawing.Image image)
        {
            this.registryName = registryName;
            this.standardSignaturePath = standardSignaturePath;
            this.image = image;
        }

		#endregion

        internal string GetName()
        {
            return this.registryName;
        }

        internal void SetName(string value)
        {
            this.registryName = value;
        }

        internal void SetPath(string value)
        {
            this.standardSignaturePath = value;
        }

        internal System.Drawing.Image GetImage()
        {
            return this.image;
        }

        internal void SetImage(System.Drawing.Image value)
        {
            this.image = value;
        }
    }

	#endregion
}
