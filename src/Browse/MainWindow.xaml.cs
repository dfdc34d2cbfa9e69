/*
 * Reads the running game's tables into one DataGrid per tab and applies edits to them. The
 * constructor collects the named controls into arrays, reads window geometry and column layout
 * from the XML config file, and creates one SaveDataTable per grid. Window_Loaded builds a sort
 * history and a comparer for each grid, then loads data through Main.SetData; only when that
 * succeeds do InitializeDataGrid (menus and columns) and RefreshView (bound views and restored
 * sorting) run. GetData repeats the load when the button is pressed, and Window_Closing writes
 * geometry and ColSettings back to the config. Across all of these, a grid's position in
 * DataGridArray equals its Reference.DataName value and, for the current tab,
 * Main.SelectedTabIndex.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.ComponentModel;
using System.Xml.Serialization;
using System.IO;
using Tool;

namespace N14PK.Browse
{
	/// <summary>
	/// MainWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class MainWindow : Window
	{
        //Window

        public Settings ConfigFileData
        {
            // The constructor fills ConfigFileData from N14PK_Browse_Config.xml, or leaves a
            // default Settings if reading fails. Window_Closing overwrites its fields and
            // serializes it back, so a new setting has to be both applied in the constructor and
            // stored in Window_Closing to be remembered.
            get;
            set;
        }

        /// <summary>
        /// Alias for comboBox1, set in the constructor. RefreshView assigns its SelectedValue only
        /// when FilterdList already holds a force index but the combo box shows nothing.
        /// </summary>
        public ComboBox ComboBoxSeiryoku
        {
            get;
            set;
        }

        /// <summary>
        /// Filled with the radioButtonSeiryoku controls found by name. tabControl_SelectionChanged
        /// enables them only for the eight DataName tabs it lists and greys them out everywhere
        /// else.
        /// </summary>
        public RadioButton[] RadioButtonSeiryokuArray
        {
            get;
            set;
        }

        /// <summary>
        /// The radioButtonMibun controls. They are enabled only while the 武将 tab is selected.
        /// </summary>
        public RadioButton[] RadioButtonMibunArray
        {
            get;
            set;
        }

        /// <summary>
        /// Every dataGrid control found by name. The code treats position i as
        /// (Reference.DataName)i throughout. For example, index 0 receives the 武将 context menu and
        /// comparer, and index 10 receives the menu whose handlers cast rows to Kaidou.
        /// </summary>
        public DataGrid[] DataGridArray
        {
            get;
            set;
        }

        /// <summary>
        /// The view model used as the window's DataContext. RefreshView creates it on the first
        /// successful load, so it is null until then, and handlers that use it assume a load has
        /// already happened.
        /// </summary>
        public FilterdView FilterdList
        {
            get;
            set;
        }

        /// <summary>
        /// One column-layout list per grid. It is null until the first InitializeDataGrid call,
        /// which is why Window_Closing returns before saving anything while it is still null.
        /// </summary>
        public ColumnSettings ColSettings
        {
            get;
            set;
        }

        /// <summary>
        /// One comparer per grid. Each comparer is built around the SortHistory at the same index,
        /// so recording a click in SortHistoryArray[i] changes how CompareObjectArray[i] orders
        /// rows.
        /// </summary>
        public AbstractComparer[] CompareObjectArray
        {
            get;
            set;
        }

        /// <summary>
        /// One sort history per grid. dataGrid_Sorting appends to it, and RefreshView reads entry
        /// [0] to reattach the comparer and restore the sort arrow after the views are rebuilt.
        /// </summary>
        public SortHistory[] SortHistoryArray
        {
            get;
            set;
        }


        //コンストラクタ
		public MainWindow()
		{
			//コンポーネント初期化
			this.InitializeComponent();

            // The control arrays must be filled first. Main.DataGridCount comes from the number of
            // grids actually found, not from the enum, and it sizes SaveDataTbl below and the
            // config arrays written in Window_Closing.
            ComboBoxSeiryoku = comboBox1;
            RadioButtonSeiryokuArray = (RadioButton[])Tool.Control.GetControlArrayByName(this, "radioButtonSeiryoku");
            RadioButtonMibunArray = (RadioButton[])Tool.Control.GetControlArrayByName(this, "radioButtonMibun");
            DataGridArray = (DataGrid[])Tool.Control.GetControlArrayByName(this, "dataGrid");
            // Passes the second status item to the static Main class before any data is loaded.
            Main.StatusBarItem2 = statusBarItem2;
            Main.DataGridCount = DataGridArray.Length;

            //バージョン
            System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Version myVersion = myAssembly.GetName().Version;
            Reference.MyVersion = myVersion.ToString();
            Reference.MyVersionInt = myVersion.Major * 1000 + myVersion.Minor * 100 + myVersion.Build * 10 + myVersion.Revision;

            //コンフィグファイル読込
            ConfigFileData = new Settings();
            // Any exception in this block falls through to the catch. That includes a missing
            // file, XML that does not deserialize, or a failure while applying values. In that
            // case the pointer table start becomes 0 and the window is centred; ConfigFileData
            // keeps whatever had been assigned to it when the exception was thrown.
            try
            {
                // The path is built from the current working directory, not the executable's
                // folder. Starting the program from a different directory therefore reads, and
                // later writes, a different config file.
                using (FileStream streamObj = new FileStream(System.IO.Directory.GetCurrentDirectory() + @"\N14PK_Browse_Config.xml", FileMode.Open))
                {
                    XmlSerializer serializerObj = new XmlSerializer(typeof(Settings));
                    ConfigFileData = (Settings)serializerObj.Deserialize(streamObj);

                    // The explicit Close is redundant with the using block, which disposes the
                    // stream even if Deserialize throws.
                    streamObj.Close();
                }

                // A saved column layout is dropped when the stored version string differs from the
                // running one. Setting ColumnSettingID to null makes the config check in
                // InitializeDataGrid fail, so every grid starts with its default columns.
                if (ConfigFileData.MyVersion != Reference.MyVersion)
                {
                    ConfigFileData.ColumnSettingID = null;
                }

                // The pointer table start read from the file is copied into Reference here and
                // written back on close, so the value persists between runs.
                Reference.PtrIndexAddressTableBegin = ConfigFileData.PtrTableBeginAddres;
                this.Top = ConfigFileData.Top;
                this.Left = ConfigFileData.Left;
                // A stored width or height of 0 counts as unset, and the XAML size of 1000 by 600
                // stays in place. Top and Left are applied without any check, including 0.
                if (ConfigFileData.Width != 0)
                {
                    this.Width = ConfigFileData.Width;
                }
                if (ConfigFileData.Height != 0)
                {
                    this.Height = ConfigFileData.Height;
                }
            }
            catch (Exception)
            {
                Reference.PtrIndexAddressTableBegin = 0;
                // Centres the window using the primary screen's pixel bounds and the current size.
                // For example, on a 1920-wide screen with Width 1000, Left = 960 − 500 = 460.
                this.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width / 2 - this.Width / 2;
                this.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height / 2 - this.Height / 2;
            }

            //データテーブルファイルの設定
            Main.SaveDataTbl = new SaveDataTable[Main.DataGridCount];
            // One SaveDataTable is created per grid, each constructed with (Reference.DataName)i.
            // SetContextMenuSaveLoad and the save and load handlers index SaveDataTbl with the
            // same tab index.
            for (int i = 0; i < Main.DataGridCount; i++)
            {
                Main.SaveDataTbl[i] = new SaveDataTable((Reference.DataName)i);
            }

        }

        /// <summary>
        /// Order matters here. Sort histories must exist before the comparers because each comparer
        /// is given its history object, and both arrays must exist before RefreshView, which reads
        /// them to restore sorting.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //ソートイベントハンドラ設定
            for (int i = 0; i < DataGridArray.Length; i++)
            {
                // Every grid sends header clicks to dataGrid_Sorting, which replaces the
                // DataGrid's own sorting with the matching comparer.
                DataGridArray[i].Sorting += new DataGridSortingEventHandler(dataGrid_Sorting);
            }

            SortHistoryArray = new SortHistory[DataGridArray.Length];
            for (int i = 0; i < SortHistoryArray.Length; i++)
            {
                SortHistoryArray[i] = new SortHistory(2);
            }

            //比較オブジェクトを事前生成
            CompareObjectArray = new AbstractComparer[DataGridArray.Length];
            // Comparers are stored by DataName, not by loop position, so each type-specific
            // comparer sits at the index of its own grid. The array length comes from the grid
            // count, so a DataName at or beyond that count would throw here.
            CompareObjectArray[(int)Reference.DataName.武将] = new ComparerBusyou(SortHistoryArray[(int)Reference.DataName.武将]); ;
            CompareObjectArray[(int)Reference.DataName.拠点] = new ComparerKyoten(SortHistoryArray[(int)Reference.DataName.拠点]); ;
            CompareObjectArray[(int)Reference.DataName.区画] = new ComparerKukaku(SortHistoryArray[(int)Reference.DataName.区画]); ;
            CompareObjectArray[(int)Reference.DataName.勢力] = new ComparerSeiryoku(SortHistoryArray[(int)Reference.DataName.勢力]); ;
            CompareObjectArray[(int)Reference.DataName.軍団] = new ComparerGundan(SortHistoryArray[(int)Reference.DataName.軍団]); ;
            CompareObjectArray[(int)Reference.DataName.部隊] = new ComparerButai(SortHistoryArray[(int)Reference.DataName.部隊]); ;
            CompareObjectArray[(int)Reference.DataName.建物] = new ComparerTatemono(SortHistoryArray[(int)Reference.DataName.建物]); ;
            CompareObjectArray[(int)Reference.DataName.家宝] = new ComparerKahou(SortHistoryArray[(int)Reference.DataName.家宝]); ;
            CompareObjectArray[(int)Reference.DataName.国人衆] = new ComparerKokujin(SortHistoryArray[(int)Reference.DataName.国人衆]); ;
            CompareObjectArray[(int)Reference.DataName.施設] = new ComparerShisetsu(SortHistoryArray[(int)Reference.DataName.施設]); ;
            CompareObjectArray[(int)Reference.DataName.政策] = new ComparerSeisaku(SortHistoryArray[(int)Reference.DataName.政策]); ;
            CompareObjectArray[(int)Reference.DataName.戦法] = new ComparerSenpou(SortHistoryArray[(int)Reference.DataName.戦法]); ;
            CompareObjectArray[(int)Reference.DataName.特性] = new ComparerTokusei(SortHistoryArray[(int)Reference.DataName.特性]); ;
            CompareObjectArray[(int)Reference.DataName.成長型] = new ComparerSeichouType(SortHistoryArray[(int)Reference.DataName.成長型]); ;
            CompareObjectArray[(int)Reference.DataName.地方] = new ComparerChihou(SortHistoryArray[(int)Reference.DataName.地方]); ;
            CompareObjectArray[(int)Reference.DataName.国] = new ComparerKuni(SortHistoryArray[(int)Reference.DataName.国]); ;
            CompareObjectArray[(int)Reference.DataName.要所] = new ComparerYousyo(SortHistoryArray[(int)Reference.DataName.要所]); ;
            CompareObjectArray[(int)Reference.DataName.街道] = new ComparerKaidou(SortHistoryArray[(int)Reference.DataName.街道]); ;
            CompareObjectArray[(int)Reference.DataName.効果] = new ComparerKouka(SortHistoryArray[(int)Reference.DataName.効果]); ;
            CompareObjectArray[(int)Reference.DataName.方針] = new ComparerHoushin(SortHistoryArray[(int)Reference.DataName.方針]); ;
            CompareObjectArray[(int)Reference.DataName.軍略] = new ComparerGunryaku(SortHistoryArray[(int)Reference.DataName.軍略]); ;
            CompareObjectArray[(int)Reference.DataName.城郭] = new ComparerJoukaku(SortHistoryArray[(int)Reference.DataName.城郭]); ;
            CompareObjectArray[(int)Reference.DataName.拠点名] = new ComparerKyotenName(SortHistoryArray[(int)Reference.DataName.拠点名]); ;
            CompareObjectArray[(int)Reference.DataName.Param] = new ComparerParam(SortHistoryArray[(int)Reference.DataName.Param]); ;

            // Grids are built and bound only when Main.SetData reports success. Otherwise the tabs
            // stay empty until the button calls GetData.
            if (Main.SetData())
            {
                InitializeDataGrid();
                RefreshView();
            }
        }

        /// <summary>
        /// Writes the version, pointer table start and window geometry into ConfigFileData, then
        /// the column layout, then serializes it. The casts truncate fractional positions and
        /// sizes, for example a Left of 460.5 is stored as 460.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            //configファイルに情報を書き出し
            ConfigFileData.Version = Reference.Version;
            ConfigFileData.MyVersion = Reference.MyVersion;
            ConfigFileData.PtrTableBeginAddres = Reference.PtrIndexAddressTableBegin;
            ConfigFileData.Top = (int)this.Top;
            ConfigFileData.Left = (int)this.Left;
            ConfigFileData.Width = (int)this.Width;
            ConfigFileData.Height = (int)this.Height;

            // The four layout arrays are replaced with fresh arrays holding one slot per grid. If
            // ColSettings is still null (no successful load this session), the method returns
            // before the file is written, so the config file from the earlier run stays unchanged.
            ConfigFileData.ColumnSettingID = new int[Main.DataGridCount][];
            ConfigFileData.ColumnSettingDisplayIndex = new int[Main.DataGridCount][];
            ConfigFileData.ColumnSettingWidth = new int[Main.DataGridCount][];
            ConfigFileData.ColumnSettingVisibility = new Visibility[Main.DataGridCount][];

            if (ColSettings == null)
            {
                return;
            }

            // For each grid, the on-screen width of every column is copied into the ColSettings
            // entry whose Index equals the column's DisplayIndex. This keeps widths the user
            // dragged.
            for (int i = 0; i < Main.DataGridCount; i++)
            {
                int col;
                for (int j = 0; j < DataGridArray[i].Columns.Count; j++)
                {
                    if (ColSettings[i] != null && 0 < ColSettings[i].Count)
                    {
                        try
                        {
                            col = ColSettings[i].FindIndex(d => d.Index == DataGridArray[i].Columns[j].DisplayIndex);
                            if (0 <= col)
                            {
                                // Width.Value is the numeric part of the DataGridLength, cast to
                                // int. For example, 87.6 is stored as 87.
                                ColSettings[i][col].Width = (int)DataGridArray[i].Columns[j].Width.Value;
                            }
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }

                // The ID array is sized by the grid's column count, while the other three arrays
                // are sized by ColSettings[i].Count. InitializeDataGrid reuses a saved layout only
                // when the saved ID count equals the current setting count.
                ConfigFileData.ColumnSettingID[i] = new int[DataGridArray[i].Columns.Count];

                // For grids without settings, the display-index, width and visibility slots stay
                // null and the ID array holds only zeros.
                if (ColSettings[i] != null && 0 < ColSettings[i].Count)
                {
                    ConfigFileData.ColumnSettingDisplayIndex[i] = new int[ColSettings[i].Count];
                    ConfigFileData.ColumnSettingWidth[i] = new int[ColSettings[i].Count];
                    ConfigFileData.ColumnSettingVisibility[i] = new Visibility[ColSettings[i].Count];

                    for (int j = 0; j < ColSettings[i].Count; j++)
                    {
                        // Each saved row j stores a setting's ID together with its Index, Width
                        // and Visibility. On the next start, InitializeDataGrid finds the saved
                        // row whose ID matches, so the order of saved rows does not matter.
                        ConfigFileData.ColumnSettingID[i][j] = ColSettings[i][j].ID;
                        ConfigFileData.ColumnSettingDisplayIndex[i][j] = ColSettings[i][j].Index;
                        ConfigFileData.ColumnSettingWidth[i][j] = ColSettings[i][j].Width;
                        ConfigFileData.ColumnSettingVisibility[i][j] = ColSettings[i][j].Visibility;
                    }
                }
            }

            try
            {
                // FileMode.Create creates the file or truncates an existing one. Any exception
                // while writing is swallowed, so a failed save is silent and the window still
                // closes.
                using (FileStream streamObj = new FileStream(System.IO.Directory.GetCurrentDirectory() + @"\N14PK_Browse_Config.xml", FileMode.Create))
                {
                    XmlSerializer serializerObj = new XmlSerializer(typeof(Settings));

                    serializerObj.Serialize(streamObj, ConfigFileData);

                    streamObj.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        //ウィンドウ初期設定
        private void InitializeDataGrid()
        {
            // Rebuilds every grid's context menu and columns. It runs after each successful load,
            // so menus are replaced rather than appended to. The variable menu is reassigned for
            // each save/load grid so that every grid gets its own ContextMenu instance.
            ContextMenu menu = new ContextMenu();
            ContextMenu dataMenu = new ContextMenu();

            // The 武将 grid menu has four entries. The ON and OFF subitems share MenuItem6_Click,
            // which decides the flag from the clicked header text.
            MenuItem dataMenuItem1 = new MenuItem() { Header = "特性編集" };
            MenuItem dataMenuItem2 = new MenuItem() { Header = "忠誠補正表示" };
            MenuItem dataMenuItem5 = new MenuItem() { Header = "選択武将の経験(4種)を1999にする" };
            MenuItem dataMenuItem6 = new MenuItem() { Header = "選択武将のLL顔フラグ" };
            MenuItem dataMenuItem6_1 = new MenuItem() { Header = "ON" };
            MenuItem dataMenuItem6_2 = new MenuItem() { Header = "OFF" };

            dataMenuItem1.Click += new RoutedEventHandler(this.MenuItem1_Click);
            dataMenuItem2.Click += new RoutedEventHandler(this.MenuItem2_Click);
            dataMenuItem5.Click += new RoutedEventHandler(this.MenuItem5_Click);
            dataMenuItem6_1.Click += new RoutedEventHandler(this.MenuItem6_Click);
            dataMenuItem6_2.Click += new RoutedEventHandler(this.MenuItem6_Click);

            dataMenu.Items.Add(dataMenuItem1);
            dataMenu.Items.Add(dataMenuItem2);
            dataMenu.Items.Add(dataMenuItem5);
            dataMenuItem6.Items.Add(dataMenuItem6_1);
            dataMenuItem6.Items.Add(dataMenuItem6_2);
            dataMenu.Items.Add(dataMenuItem6);

            // Each handler casts its grid's selected rows to one specific row type.
            DataGridArray[(int)Reference.DataName.武将].ContextMenu = dataMenu;

            //拠点
            ContextMenu menuKyoten2 = new ContextMenu();
            MenuItem menuItemKyoten2 = new MenuItem() { Header = "選択拠点の区画基礎ランク設定" };
            // Each rank header is compared as literal text, leading spaces included, in
            // KyotenMenuItem1_Click. Changing a header here without changing the matching case
            // makes that item write rank 0.
            MenuItem menuItemKyoten2_1 = new MenuItem() { Header = "F1( 0/17)" };
            MenuItem menuItemKyoten2_2 = new MenuItem() { Header = "F3( 2/17)" };
            MenuItem menuItemKyoten2_3 = new MenuItem() { Header = " E( 3/17)" };
            MenuItem menuItemKyoten2_4 = new MenuItem() { Header = " D( 4/17)" };
            MenuItem menuItemKyoten2_5 = new MenuItem() { Header = " C( 5/17)" };
            MenuItem menuItemKyoten2_6 = new MenuItem() { Header = "B3( 8/17)" };
            MenuItem menuItemKyoten2_7 = new MenuItem() { Header = "A3(11/17)" };
            MenuItem menuItemKyoten2_8 = new MenuItem() { Header = "S3(14/17)" };
            MenuItem menuItemKyoten2_9 = new MenuItem() { Header = "S6(17/17)" };
            MenuItem menuItemKyoten3 = new MenuItem() { Header = "選択拠点の耐久(最大&現在)設定" };
            // Each durability item has its own handler holding the constant shown in its header.
            // The header text itself is not parsed.
            MenuItem menuItemKyoten3_1 = new MenuItem() { Header = " 1000" };
            MenuItem menuItemKyoten3_2 = new MenuItem() { Header = " 3000" };
            MenuItem menuItemKyoten3_3 = new MenuItem() { Header = " 5000" };
            MenuItem menuItemKyoten3_4 = new MenuItem() { Header = " 7000" };
            MenuItem menuItemKyoten3_5 = new MenuItem() { Header = "10000" };
            MenuItem menuItemKyoten3_6 = new MenuItem() { Header = "15000" };
            MenuItem menuItemKyoten3_7 = new MenuItem() { Header = "20000" };
            MenuItem menuItemKyoten3_8 = new MenuItem() { Header = "25000" };
            MenuItem menuItemKyoten3_9 = new MenuItem() { Header = "30000" };
            MenuItem menuItemKyoten9 = new MenuItem() { Header = "選択拠点の全区画を相互隣接にする" };
            menuItemKyoten2_1.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_2.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_3.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_4.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_5.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_6.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_7.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_8.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten2_9.Click += new RoutedEventHandler(this.KyotenMenuItem1_Click);
            menuItemKyoten3_1.Click += new RoutedEventHandler(this.KyotenMenuItem2_1_Click);
            menuItemKyoten3_2.Click += new RoutedEventHandler(this.KyotenMenuItem2_2_Click);
            menuItemKyoten3_3.Click += new RoutedEventHandler(this.KyotenMenuItem2_3_Click);
            menuItemKyoten3_4.Click += new RoutedEventHandler(this.KyotenMenuItem2_4_Click);
            menuItemKyoten3_5.Click += new RoutedEventHandler(this.KyotenMenuItem2_5_Click);
            menuItemKyoten3_6.Click += new RoutedEventHandler(this.KyotenMenuItem2_6_Click);
            menuItemKyoten3_7.Click += new RoutedEventHandler(this.KyotenMenuItem2_7_Click);
            menuItemKyoten3_8.Click += new RoutedEventHandler(this.KyotenMenuItem2_8_Click);
            menuItemKyoten3_9.Click += new RoutedEventHandler(this.KyotenMenuItem2_9_Click);
            menuItemKyoten9.Click += new RoutedEventHandler(this.KyotenMenuItem9_Click);

            menuItemKyoten2.Items.Add(menuItemKyoten2_1);
            menuItemKyoten2.Items.Add(menuItemKyoten2_2);
            menuItemKyoten2.Items.Add(menuItemKyoten2_3);
            menuItemKyoten2.Items.Add(menuItemKyoten2_4);
            menuItemKyoten2.Items.Add(menuItemKyoten2_5);
            menuItemKyoten2.Items.Add(menuItemKyoten2_6);
            menuItemKyoten2.Items.Add(menuItemKyoten2_7);
            menuItemKyoten2.Items.Add(menuItemKyoten2_8);
            menuItemKyoten2.Items.Add(menuItemKyoten2_9);
            menuItemKyoten3.Items.Add(menuItemKyoten3_1);
            menuItemKyoten3.Items.Add(menuItemKyoten3_2);
            menuItemKyoten3.Items.Add(menuItemKyoten3_3);
            menuItemKyoten3.Items.Add(menuItemKyoten3_4);
            menuItemKyoten3.Items.Add(menuItemKyoten3_5);
            menuItemKyoten3.Items.Add(menuItemKyoten3_6);
            menuItemKyoten3.Items.Add(menuItemKyoten3_7);
            menuItemKyoten3.Items.Add(menuItemKyoten3_8);
            menuItemKyoten3.Items.Add(menuItemKyoten3_9);
            // Menu order for the 拠点 grid is: rank submenu, full-adjacency item, durability
            // submenu.
            menuKyoten2.Items.Add(menuItemKyoten2);
            menuKyoten2.Items.Add(menuItemKyoten9);
            menuKyoten2.Items.Add(menuItemKyoten3);
            DataGridArray[(int)Reference.DataName.拠点].ContextMenu = menuKyoten2;


            //勢力
            ContextMenu menuSeiryoku1 = new ContextMenu();
            MenuItem menuItemSeiryoku1 = new MenuItem() { Header = "伝授・官位編集" };
            menuItemSeiryoku1.Click += new RoutedEventHandler(this.SeiryokuMenuItem1_Click);
            menuSeiryoku1.Items.Add(menuItemSeiryoku1);
            DataGridArray[(int)Reference.DataName.勢力].ContextMenu = menuSeiryoku1;

            //部隊
            ContextMenu menuButai1 = new ContextMenu();
            MenuItem menuItemButai1 = new MenuItem() { Header = "選択部隊の兵最大&兵糧255" };
            menuItemButai1.Click += new RoutedEventHandler(this.ButaiMenuItem1_Click);
            menuButai1.Items.Add(menuItemButai1);
            DataGridArray[(int)Reference.DataName.部隊].ContextMenu = menuButai1;

            //街道
            ContextMenu menuKaidou = new ContextMenu();
            MenuItem menuItemKaidou1 = new MenuItem() { Header = "整備レベル最大化" };
            MenuItem menuItemKaidou2 = new MenuItem() { Header = "整備レベル最小化" };
            MenuItem menuItemKaidou3 = new MenuItem() { Header = "発見済みにする\n(マップ上表示には要セーブ&ロード)" };
            menuItemKaidou1.Click += new RoutedEventHandler(this.KaidouMenuItem1_Click);
            menuItemKaidou2.Click += new RoutedEventHandler(this.KaidouMenuItem2_Click);
            menuItemKaidou3.Click += new RoutedEventHandler(this.KaidouMenuItem3_Click);
            menuKaidou.Items.Add(menuItemKaidou1);
            menuKaidou.Items.Add(menuItemKaidou2);
            menuKaidou.Items.Add(menuItemKaidou3);
            DataGridArray[(int)Reference.DataName.街道].ContextMenu = menuKaidou;

            //要所
            ContextMenu menuYousyo = new ContextMenu();
            MenuItem menuItemYousyo1 = new MenuItem() { Header = "接続街道の整備レベル最大化" };
            MenuItem menuItemYousyo2 = new MenuItem() { Header = "接続街道の整備レベル最小化" };
            MenuItem menuItemYousyo3 = new MenuItem() { Header = "接続街道の未発見街道を発見済みにする\n(マップ上表示には要セーブ&ロード)" };
            MenuItem menuItemYousyo4 = new MenuItem() { Header = "選択要所に選択中勢力の陣を設営する" };
            menuItemYousyo1.Click += new RoutedEventHandler(this.YousyoMenuItem1_Click);
            menuItemYousyo2.Click += new RoutedEventHandler(this.YousyoMenuItem2_Click);
            menuItemYousyo3.Click += new RoutedEventHandler(this.YousyoMenuItem3_Click);
            menuItemYousyo4.Click += new RoutedEventHandler(this.YousyoMenuItem4_Click);
            menuYousyo.Items.Add(menuItemYousyo1);
            menuYousyo.Items.Add(menuItemYousyo2);
            menuYousyo.Items.Add(menuItemYousyo3);
            menuYousyo.Items.Add(menuItemYousyo4);
            DataGridArray[(int)Reference.DataName.要所].ContextMenu = menuYousyo;

            // These grids get only the save/load pair. Because each menu is new and empty,
            // SetContextMenuSaveLoad skips its removal step and inserts the pair at positions 0
            // and 1.
            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.施設);
            DataGridArray[(int)Reference.DataName.施設].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.政策);
            DataGridArray[(int)Reference.DataName.政策].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.戦法);
            DataGridArray[(int)Reference.DataName.戦法].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.特性);
            DataGridArray[(int)Reference.DataName.特性].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.成長型);
            DataGridArray[(int)Reference.DataName.成長型].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.効果);
            DataGridArray[(int)Reference.DataName.効果].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.方針);
            DataGridArray[(int)Reference.DataName.方針].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.軍略);
            DataGridArray[(int)Reference.DataName.軍略].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.城郭);
            DataGridArray[(int)Reference.DataName.城郭].ContextMenu = menu;

            menu = new ContextMenu();
            this.SetContextMenuSaveLoad(menu, Reference.DataName.拠点名);
            DataGridArray[(int)Reference.DataName.拠点名].ContextMenu = menu;

            //汎用プロパティ
            ContextMenu menuParam = new ContextMenu();
            // The save and load submenus take positions 0 and 1 first, and the reset item is
            // appended after them. A later rebuild by SetContextMenuSaveLoad removes only
            // positions 0 and 1, so the reset item survives.
            this.SetContextMenuSaveLoad(menuParam, Reference.DataName.Param);
            MenuItem menuItemParam1 = new MenuItem() { Header = "選択項目をデフォルト値に戻す" };
            menuItemParam1.Click += new RoutedEventHandler(this.ParamMenuItem1_Click);
            menuParam.Items.Add(menuItemParam1);
            DataGridArray[(int)Reference.DataName.Param].ContextMenu = menuParam;

            //列項目の設定初期化
            if (ColSettings == null)
            {
                ColSettings = new ColumnSettings();

                //DataGridごとの項目ループ
                for (int i = 0; i < DataGridArray.Length; i++)
                {
                    //コンフィグファイルから設定読込

                    if (ConfigFileData.ColumnSettingID != null &&
                        i < ConfigFileData.ColumnSettingID.Length &&
                        ConfigFileData.ColumnSettingID[i] != null &&
                        ColSettings[i] != null &&
                        ConfigFileData.ColumnSettingID[i].Length == ColSettings[i].Count)
                    {
                        for (int col = 0; col < ColSettings[i].Count; col++)
                        {
                            // Pairs position col of the fresh list with the saved row whose ID is
                            // col. For example, if ID 5 was saved as row 2, then a = 2, and
                            // display index, width and visibility come from row 2 of each saved
                            // array.
                            int a = Array.FindIndex(ConfigFileData.ColumnSettingID[i], d => d == col);
                            ColSettings[i][col].Index = ConfigFileData.ColumnSettingDisplayIndex[i][a];
                            ColSettings[i][col].Width = ConfigFileData.ColumnSettingWidth[i][a];
                            ColSettings[i][col].Visibility = ConfigFileData.ColumnSettingVisibility[i][a];
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < DataGridArray.Length; i++)
                {
                    // A fresh ColumnSettings is used only as a source of current headers and combo
                    // lists. It is indexed by each kept setting's ID, so entry id of the fresh
                    // list supplies the values for the setting with that ID.
                    ColumnSettings tmpColSettings = new ColumnSettings();
                    if (tmpColSettings[i] != null)
                    {
                        for (int j = 0; j < ColSettings[i].Count; j++)
                        {
                            int id = ColSettings[i][j].ID;
                            if (tmpColSettings[i][id].ComboSource != null)
                            {
                                ColSettings[i][j].ComboSource = tmpColSettings[i][id].ComboSource;
                            }
                            if (ColSettings[i][j].Header != tmpColSettings[i][id].Header)
                            {
                                ColSettings[i][j].Header = tmpColSettings[i][id].Header;
                            }
                        }
                    }
                }
            }

            // For each grid with settings, columns are rebuilt, the frozen count is applied, and
            // then the header menu is built. The frozen count must be set before
            // SetColumnHeaderContextmenu because that method disables the first FrozenColumnCount
            // menu entries.
            for (int i = 0; i < DataGridArray.Length; i++)
            {
                if (ColSettings[i] != null)
                {
                    this.SetColumnHeader(DataGridArray[i], ColSettings[i]);
                    DataGridArray[i].FrozenColumnCount = ColSettings.FrozenColumnCountArray[i];
                    this.SetColumnHeaderContextmenu(DataGridArray[i], ColSettings[i]);
                }
            }
        }

        //datagridのContextMenu編集
        private void SetContextMenuSaveLoad(ContextMenu contextmenu, Reference.DataName dataname)
        {
            //保存・読込メニューを初期化
            if (0 < contextmenu.Items.Count)
            {
                // When the menu already has items, the old save and load submenus at positions 0
                // and 1 are removed, higher index first so that index 0 still points at the save
                // entry. Anything after them is kept. A non-empty menu must therefore begin with
                // exactly that pair.
                contextmenu.Items.RemoveAt(1);
                contextmenu.Items.RemoveAt(0);
            }

            //保存メニューをセット
            MenuItem menuItemSave = new MenuItem() { Header = dataname.ToString() + " 全データ保存" };
            // One item per save slot, SaveDataTable.Count in all, with headers taken from the
            // grid's SaveFileArray. The click handlers find the slot from the item's position in
            // its parent submenu, so the order here defines the slot numbers.
            MenuItem[] menuItemSaveArray = new MenuItem[SaveDataTable.Count];
            for (int i = 0; i < SaveDataTable.Count; i++)
            {
                menuItemSaveArray[i] = new MenuItem() { Header = Main.SaveDataTbl[(int)dataname].SaveFileArray[i].Headertext };
                menuItemSave.Items.Add(menuItemSaveArray[i]);
                menuItemSaveArray[i].Click += new RoutedEventHandler(this.SaveData_Click);
            }

            // Inserting at 0 and 1 rather than appending keeps the pair in front of extra items
            // such as the Param reset entry.
            contextmenu.Items.Insert(0, menuItemSave);

            //読込メニューをセット
            MenuItem menuItemLoad = new MenuItem() { Header = dataname.ToString() + " 全データ読込" };
            MenuItem[] menuItemLoadArray = new MenuItem[SaveDataTable.Count];
            for (int i = 0; i < SaveDataTable.Count; i++)
            {
                menuItemLoadArray[i] = new MenuItem() { Header = Main.SaveDataTbl[(int)dataname].SaveFileArray[i].Headertext };
                menuItemLoad.Items.Add(menuItemLoadArray[i]);
                menuItemLoadArray[i].Click += new RoutedEventHandler(this.LoadData_Click);
                // Load items for slots whose file IsFound is false are disabled, so only existing
                // saves can be loaded. SaveData_Click rebuilds this menu after each save so the
                // state stays current.
                if (Main.SaveDataTbl[(int)dataname].SaveFileArray[i].IsFound == false)
                {
                    menuItemLoadArray[i].IsEnabled = false;
                }
            }

            contextmenu.Items.Insert(1, menuItemLoad);
        }

		//列設定リセット
		private void ColumnSettingReset(object sender, RoutedEventArgs e)
		{
			// Uses Main.SelectedTabIndex, the current tab, whose header menu was the one clicked.
			// After ColSettings.Reset, the columns and header menu are rebuilt from the reset
			// list.
			int tabindex = Main.SelectedTabIndex;
			ColSettings.Reset(tabindex);
			SetColumnHeader(DataGridArray[tabindex], ColSettings[tabindex]);
			SetColumnHeaderContextmenu(DataGridArray[tabindex], ColSettings[tabindex]);
		}

        //列全表示
        private void ColumnSettingAll(object sender, RoutedEventArgs e)
        {
            // Sets every column of the current tab to Visible in ColSettings, then rebuilds the
            // columns and the header menu so the check marks match.
            int tabindex = Main.SelectedTabIndex;
            foreach (ColumnSettingItem colItem in ColSettings[tabindex])
            {
                if (colItem.Visibility != System.Windows.Visibility.Visible)
                {
                    colItem.Visibility = System.Windows.Visibility.Visible;
                }
            }
            SetColumnHeader(DataGridArray[tabindex], ColSettings[tabindex]);
            SetColumnHeaderContextmenu(DataGridArray[tabindex], ColSettings[tabindex]);
        }

		//DataGridのヘッダー部設定
		private void SetColumnHeader(DataGrid grid, System.Collections.Generic.List<ColumnSettingItem> settingList)
		{
			//グリッドのヘッダーを削除
			if (0 < grid.Columns.Count) grid.Columns.Clear();
            // Sorting the list by Index in place makes list order equal display order, so grid
            // column i built below matches settingList[i]. MenuItemHeader_Click and RefreshView
            // use ColSettings positions as grid column positions and depend on this sort. The
            // subtraction assumes Index values are small.
            settingList.Sort((d1, d2) => { return d1.Index - d2.Index; });
            for (int i = 0; i < settingList.Count; i++)
            {
                // The setting's ColType chooses the WPF column class. COMBO takes its items from
                // ComboSource and binds SelectedItemBinding, CHECK builds a checkbox column, and
                // any other type builds a text column. Each binds to the setting's Property path
                // on the row object.
                switch (settingList[i].ColType)
                {
                    case ColumnSettingItem.ColumnType.COMBO:
                        DataGridComboBoxColumn col1 = new DataGridComboBoxColumn();
                        col1.ItemsSource = settingList[i].ComboSource;
                        col1.SelectedItemBinding = new Binding(settingList[i].Property);
                        grid.Columns.Add(col1);
                        break;
                    case ColumnSettingItem.ColumnType.CHECK:
                        DataGridCheckBoxColumn col2 = new DataGridCheckBoxColumn();
                        col2.Binding = new Binding(settingList[i].Property);
                        grid.Columns.Add(col2);
                        break;
                    default:
                        DataGridTextColumn col3 = new DataGridTextColumn();
                        col3.Binding = new Binding(settingList[i].Property);
                        grid.Columns.Add(col3);
                        break;
                }
            }

            for (int i = 0; i < settingList.Count; i++)
            {
                // The column itself counts as the first of its header, so the second of a pair
                // gets the suffix 2.
                int dupcount = 1;
                for (int j = 0; j < i; j++)
                {
                    if ((string)grid.Columns[j].Header == settingList[i].Header)
                    {
                        dupcount++;
                    }
                }

                if (1 < dupcount)
                {
                    settingList[i].Header = settingList[i].Header + dupcount;
                }

                // Header, read-only flag and visibility are copied for every column. Width is
                // applied only when it is at least 20, so smaller stored widths, including 0,
                // leave the column's automatic width; for example, a width of 15 gives an
                // automatic width.
                grid.Columns[i].Header = settingList[i].Header;
                grid.Columns[i].IsReadOnly = settingList[i].IsReadOnly;
                grid.Columns[i].Visibility = settingList[i].Visibility;
                if (20 <= settingList[i].Width)
                {
                    grid.Columns[i].Width = settingList[i].Width;
                }
            }
        }

        //DataGridのヘッダー部(ContextMenu)設定
        private void SetColumnHeaderContextmenu(DataGrid grid, System.Collections.Generic.List<ColumnSettingItem> settingList)
        {
            // Builds one ContextMenu shared by all of a grid's column headers. The reset and
            // show-all items come first, then one checkable item per column in display order.
            // Every header receives that menu and its own tooltip through a HeaderStyle.
            if (settingList == null || grid == null)
            {
                return;
            }

            ContextMenu menu = new ContextMenu();

            MenuItem itemReset = new MenuItem() { Header = "列設定リセット" };
            itemReset.Click += new RoutedEventHandler(this.ColumnSettingReset);
            menu.Items.Insert(0, itemReset);

            itemReset = new MenuItem() { Header = "列項目全表示" };
            itemReset.Click += new RoutedEventHandler(this.ColumnSettingAll);
            menu.Items.Insert(1, itemReset);


            ColumnSettingItem tempItem;
            for (int i = 0; i < settingList.Count; i++)
            {
                // Finds the setting whose Index equals i so the menu entries follow display order.
                // This needs Index values to run 0 to Count−1 without gaps; otherwise Find returns
                // null and the next line throws.
                tempItem = settingList.Find(d => d.Index == i);
                MenuItem tempMenu = new MenuItem();
                tempMenu.Header = tempItem.Header;
                tempMenu.IsCheckable = true;
                tempMenu.IsChecked = tempItem.Visibility == System.Windows.Visibility.Visible ? true : false;
                tempMenu.Click += new RoutedEventHandler(this.MenuItemHeader_Click);
                // Entries for frozen positions are disabled and shown unchecked, so frozen columns
                // cannot be hidden from this menu.
                if (i < grid.FrozenColumnCount)
                {
                    tempMenu.IsEnabled = false;
                    tempMenu.IsChecked = false;
                }
                menu.Items.Add(tempMenu);


                // The tooltip appears after 0 ms and stays for 10,000 ms. The ContextMenu setter
                // attaches the shared menu to the header, so right-clicking any header opens the
                // same list.
                Style headerStyle = new Style();
                headerStyle.Setters.Add(new Setter(System.Windows.Controls.ToolTipService.ToolTipProperty, tempItem.Tip));
                headerStyle.Setters.Add(new Setter(System.Windows.Controls.ToolTipService.InitialShowDelayProperty, 0));
                headerStyle.Setters.Add(new Setter(System.Windows.Controls.ToolTipService.ShowDurationProperty, 10000));
                headerStyle.Setters.Add(new Setter(ContextMenuProperty, menu));
                grid.Columns[settingList.IndexOf(tempItem)].HeaderStyle = headerStyle;
            }
        }



        //データを抽出してFilterdList.DataContextに渡す
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // The button reloads every table through GetData.
            GetData();
        }

        public void GetData()
        {
            // Everything runs only when SetData succeeds, so a failed reload leaves the grids as
            // they were. Before rebuilding, each column's current width is stored in the setting
            // whose Index equals its DisplayIndex, so the rebuild in InitializeDataGrid keeps
            // widths the user dragged.
            if (Main.SetData())
            {
                for (int i = 0; i < DataGridArray.Length; i++)
                {
                    if (ColSettings != null && ColSettings[i] != null)
                    {
                        int tempIndex;
                        int tempWidth;
                        for (int col = 0; col < DataGridArray[i].Columns.Count; col++)
                        {
                            tempIndex = ColSettings[i].FindIndex(d => d.Index == DataGridArray[i].Columns[col].DisplayIndex);
                            tempWidth = (int)DataGridArray[i].Columns[col].Width.Value;
                            if (0 <= tempIndex)
                            {
                                ColSettings[i][tempIndex].Width = tempWidth;
                            }
                        }
                    }
                }

                this.InitializeDataGrid();
                this.RefreshView();
            }
        }

        //datacontextの再生成とusercontrolの再描画
        private void RefreshView()
        {
            // FilterdList is created once and set as the DataContext. Later calls replace the
            // views on the same object instead of assigning a new DataContext.
            if (FilterdList == null)
            {
                FilterdList = new FilterdView();
                this.DataContext = FilterdList;
            }

            // Each view is a new ListCollectionView over the table's DataArray, so any earlier
            // CustomSort is lost. The loop below restores it from SortHistoryArray.
            FilterdList.ListCollectionViewBusyou = new ListCollectionView(Reference.BusyouTbl.DataArray);
            FilterdList.ListCollectionViewKyoten = new ListCollectionView(Reference.KyotenTbl.DataArray);
            FilterdList.ListCollectionViewKukaku = new ListCollectionView(Reference.KukakuTbl.DataArray);
            FilterdList.ListCollectionViewSeiryoku = new ListCollectionView(Reference.SeiryokuTbl.DataArray);
            FilterdList.ListCollectionViewGundan = new ListCollectionView(Reference.GundanTbl.DataArray);
            FilterdList.ListCollectionViewButai = new ListCollectionView(Reference.ButaiTbl.DataArray);
            FilterdList.ListCollectionViewTatemono = new ListCollectionView(Reference.TatemonoTbl.DataArray);
            FilterdList.ListCollectionViewKahou = new ListCollectionView(Reference.KahouTbl.DataArray);
            FilterdList.ListCollectionViewKokujin = new ListCollectionView(Reference.KokujinTbl.DataArray);
            FilterdList.ListCollectionViewShisetsu = new ListCollectionView(Reference.ShisetsuTbl.DataArray);
            FilterdList.ListCollectionViewSeisaku = new ListCollectionView(Reference.SeisakuTbl.DataArray);
            FilterdList.ListCollectionViewSenpou = new ListCollectionView(Reference.SenpouTbl.DataArray);
            FilterdList.ListCollectionViewTokusei = new ListCollectionView(Reference.TokuseiTbl.DataArray);
            FilterdList.ListCollectionViewSeichouType = new ListCollectionView(Reference.SeichouTypeTbl.DataArray);
            FilterdList.ListCollectionViewChihou = new ListCollectionView(Reference.ChihouTbl.DataArray);
            FilterdList.ListCollectionViewKuni = new ListCollectionView(Reference.KuniTbl.DataArray);
            FilterdList.ListCollectionViewYousyo = new ListCollectionView(Reference.YousyoTbl.DataArray);
            FilterdList.ListCollectionViewKaidou = new ListCollectionView(Reference.KaidouTbl.DataArray);
            FilterdList.ListCollectionViewKouka = new ListCollectionView(Reference.KoukaTbl.DataArray);
            FilterdList.ListCollectionViewHoushin = new ListCollectionView(Reference.HoushinTbl.DataArray);
            FilterdList.ListCollectionViewKukaku = new ListCollectionView(Reference.KukakuTbl.DataArray);
            FilterdList.ListCollectionViewGunryaku = new ListCollectionView(Reference.GunryakuTbl.DataArray);
            FilterdList.ListCollectionViewJoukaku = new ListCollectionView(Reference.JoukakuTbl.DataArray);
            FilterdList.ListCollectionViewKyotenName = new ListCollectionView(Reference.KyotenNameTbl.DataArray);
            FilterdList.ListCollectionViewParam = new ListCollectionView(Reference.ParamTbl.DataArray);
            FilterdList.SeiryokuNameList = Reference.SeiryokuTbl.SeiryokuAndTousyuNameList;

            // When no force is chosen yet (-1), the index is the position in SeiryokuIDList of
            // SeiryokuTable.PlayerSeiryokuID; if no entry matches, FindIndex returns -1 again.
            // When an index exists but the combo box shows nothing, the name at that index is
            // selected.
            if (FilterdList.SelectedSeiryokuIndex == -1)
            {
                FilterdList.SelectedSeiryokuIndex = Reference.SeiryokuTbl.SeiryokuIDList.FindIndex(d => d == SeiryokuTable.PlayerSeiryokuID);
            }
            else if (ComboBoxSeiryoku.SelectedValue == null)
            {
                ComboBoxSeiryoku.SelectedValue = Reference.SeiryokuTbl.SeiryokuAndTousyuNameList[FilterdList.SelectedSeiryokuIndex];
            }

            //ソートを再設定
            int i;
            // For each grid with history, the comparer is reattached and the sort arrow goes on
            // the column of the latest entry [0]. That column is found by matching the setting ID
            // to a ColSettings position, which equals the grid column position after
            // SetColumnHeader's sort.
            for (i = 0; i < SortHistoryArray.Length; i++)
            {
                if (SortHistoryArray[i] != null && 0 < SortHistoryArray[i].Count)
                {
                    FilterdList.ListCollectionViewArray[i].CustomSort = CompareObjectArray[i];
                    int j;
                    j = ColSettings[i].FindIndex(d => d.ID == SortHistoryArray[i][0].ColmunID);
                    DataGridArray[i].Columns[j].SortDirection = SortHistoryArray[i][0].Direction;
                }
            }

            //ステータスバーを更新
            FilterdList.RefreshStatusBar((Reference.DataName)Browse.Main.SelectedTabIndex);
        }

        //ContextMenu, MenuItemクリック (DataGridヘッダー編集)
        private void MenuItemHeader_Click(object sender, RoutedEventArgs e)
        {
            // Finds the column by the menu item's header text, so headers must be unique within a
            // grid. The found ColSettings position is used directly as the grid column index. If
            // no header matches, FindIndex returns -1 and the indexer throws.
            int tabindex = Main.SelectedTabIndex;
            string headerName = ((MenuItem)sender).Header.ToString();
            int index = ColSettings[tabindex].FindIndex(d => d.Header == headerName);
            ColSettings[tabindex][index].Visibility = ((MenuItem)sender).IsChecked ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            DataGridArray[tabindex].Columns[index].Visibility = ((MenuItem)sender).IsChecked ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }


        private void MenuItem1_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is edited while N14Tool.IsDateChange() returns true. Most handlers that
            // change data begin with this check. The dialog receives the selected 武将 row, or null
            // when SelectedValue is not a Busyou, and opens modally with this window as its owner.
            if (N14Tool.IsDateChange())
            {
                return;
            }

            WindowTokusei windowTokusei = new WindowTokusei();
            windowTokusei.BusyouData = DataGridArray[(int)Reference.DataName.武将].SelectedValue as Busyou;
            windowTokusei.Owner = this;
            windowTokusei.ShowDialog();
        }

        private void MenuItem2_Click(object sender, RoutedEventArgs e)
        {
            // Opens the dialog for the selected 武将 row without the IsDateChange check used by the
            // editing handlers.
            WindowChuuseiHosei windowChuuseiHosei = new WindowChuuseiHosei();
            windowChuuseiHosei.BusyouData = DataGridArray[(int)Reference.DataName.武将].SelectedValue as Busyou;
            windowChuuseiHosei.Owner = this;
            windowChuuseiHosei.ShowDialog();
        }

        private void MenuItem3_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Busyou datarow = DataGridArray[(int)Reference.DataName.武将].SelectedValue as Busyou;
            datarow.MibunID = (sbyte)Reference.MibunName.通常;
            FilterdList.Refresh(Reference.DataName.武将);
        }

        private void MenuItem4_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Reached only through the 大名交代 item that dataGrid_ContextMenuOpening adds. It sets
            // MibunSyousaiID to 0 on the selected row, then reloads all tables through
            // button1_Click so every grid is read again.
            Busyou datarow = DataGridArray[(int)Reference.DataName.武将].SelectedValue as Busyou;
            datarow.MibunSyousaiID = (int)Reference.MibunSyousaiName.大名;
            button1_Click(sender, e);
        }

        private void MenuItem5_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Each of the four experience values is raised to 1999 only when it is below 2000;
            // higher values are left alone. For example, 1500 becomes 1999 and 2300 stays 2300.
            // Selected items that are not Busyou are skipped.
            Busyou datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.武将].SelectedItems)
            {
                datarow = row as Busyou;
                if (datarow != null)
                {
                    if (datarow.TousotsuKeiken < 2000)
                    {
                        datarow.TousotsuKeiken = 1999;
                    }

                    if (datarow.BuyuuKeiken < 2000)
                    {
                        datarow.BuyuuKeiken = 1999;
                    }

                    if (datarow.ChiryakuKeiken < 2000)
                    {
                        datarow.ChiryakuKeiken = 1999;
                    }

                    if (datarow.SeijiKeiken < 2000)
                    {
                        datarow.SeijiKeiken = 1999;
                    }
                }
            }
        }

        private void MenuItem6_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Both the ON and OFF items arrive here. The clicked item's header decides the flag,
            // and any other header text gives false. The value is applied to every selected row.
            bool isLLKao;
            Busyou datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.武将].SelectedItems)
            {
                isLLKao = false;
                switch ((string)((MenuItem)sender).Header)
                {
                    case "ON":
                        isLLKao = true;
                        break;
                    case "OFF":
                        isLLKao = false;
                        break;
                }
                datarow = row as Busyou;
                if (datarow != null)
                {
                    datarow.IsLLKao = isLLKao;
                }
            }
        }

        private void SeiryokuMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Uses the grid of the current tab, not a fixed index. This menu is attached only to
            // grid 3, so the tab is that grid whenever the menu opens.
            WindowDenju windowDenju = new WindowDenju();
            windowDenju.SeiryokuData = DataGridArray[Main.SelectedTabIndex].SelectedValue as Seiryoku;
            windowDenju.Owner = this;
            windowDenju.ShowDialog();
        }

        private void KyotenMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Maps the clicked header to a base rank. For example, "B3( 8/17)" gives 8. A header
            // with no matching case keeps the initial 0.
            byte kukakuRank = 0;
            switch ((string)((MenuItem)sender).Header)
			{
				case "F1( 0/17)":
                    kukakuRank = 0;
					break;
				case "F3( 2/17)":
                    kukakuRank = 2;
					break;
				case " E( 3/17)":
                    kukakuRank = 3;
					break;
				case " D( 4/17)":
                    kukakuRank = 4;
					break;
				case " C( 5/17)":
                    kukakuRank = 5;
					break;
				case "B3( 8/17)":
                    kukakuRank = 8;
					break;
				case "A3(11/17)":
                    kukakuRank = 11;
					break;
				case "S3(14/17)":
                    kukakuRank = 14;
					break;
				case "S6(17/17)":
                    kukakuRank = 17;
					break;
			}

            Kyoten datarow;
            int i;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    // For each 区画 of each selected row, those whose KukakuBase is not 本城 get all
                    // three base ranks set. Separately, when the row IsHonjou and the 区画
                    // IsKakuchouzumi, IsKensetsuKanou is set true, whatever its KukakuBase is.
                    for (i = 0; i < datarow.KukakuArray.Length; i++)
                    {
                        if (datarow.KukakuArray[i].KukakuBase != Reference.KukakuType.本城)
                        {
                            datarow.KukakuArray[i].KokudakaRankBase = kukakuRank;
                            datarow.KukakuArray[i].SyougyouRankBase = kukakuRank;
                            datarow.KukakuArray[i].HeisyaRankBase = kukakuRank;
                        }
                        if (datarow.IsHonjou == true
                            && datarow.KukakuArray[i].IsKakuchouzumi == true)
                        {
                            datarow.KukakuArray[i].IsKensetsuKanou = true;
                        }
                    }
                }
            }
		}

        private void KyotenMenuItem2_1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Writes the same constant to both maximum and current durability of every selected
            // row. The nine handlers differ only in this constant; the largest, 30000, still fits
            // in a short.
            short data = 1000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_2_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 3000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_3_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 5000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_4_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 7000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_5_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 10000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_6_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 15000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_7_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 20000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_8_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 25000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

        private void KyotenMenuItem2_9_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            short data = 30000;
            Kyoten datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
                if (datarow != null)
                {
                    datarow.TaikyuuMax = data;
                    datarow.TaikyuuNow = data;
                }
            }
        }

		private void KyotenMenuItem9_Click(object sender, RoutedEventArgs e)
		{
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Marks every pair of distinct 区画 in each selected row as adjacent. When IsHonjou is
            // false and IsShijou is true, only indices 0 to 2 are paired. For example, with five
            // entries only the pairs among 0, 1 and 2 change.
            Kyoten datarow;
			int i, j;
            foreach (object row in DataGridArray[(int)Reference.DataName.拠点].SelectedItems)
            {
                datarow = row as Kyoten;
				for (i = 0; i < datarow.KukakuArray.Length; i++)
				{
                    if (datarow.IsHonjou == false && datarow.IsShijou == true && 3 <= i) break;
                    for (j = 0; j < datarow.KukakuArray.Length; j++)
					{
                        if (datarow.IsHonjou == false && datarow.IsShijou == true && 3 <= j) break;
                        //自区画は除く
                        if (i != j && datarow.KukakuArray[i].RinsetsuArray[j] == false)
                        {
                            // The current state is read from RinsetsuArray, but writes go through
                            // the Rinsetsu1 to Rinsetsu10 properties, chosen by j: j = 0 sets
                            // Rinsetsu1 and j = 9 sets Rinsetsu10. A j above 9 has no case, so
                            // nothing is written for it.
                            switch (j)
                            {
                                case 0:
                                    if (datarow.KukakuArray[i].Rinsetsu1 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu1 = true;
                                    }
                                    break;

                                case 1:
                                    if (datarow.KukakuArray[i].Rinsetsu2 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu2 = true;
                                    }
                                    break;

                                case 2:
                                    if (datarow.KukakuArray[i].Rinsetsu3 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu3 = true;
                                    }
                                    break;

                                case 3:
                                    if (datarow.KukakuArray[i].Rinsetsu4 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu4 = true;
                                    }
                                    break;

                                case 4:
                                    if (datarow.KukakuArray[i].Rinsetsu5 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu5 = true;
                                    }
                                    break;

                                case 5:
                                    if (datarow.KukakuArray[i].Rinsetsu6 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu6 = true;
                                    }
                                    break;

                                case 6:
                                    if (datarow.KukakuArray[i].Rinsetsu7 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu7 = true;
                                    }
                                    break;

                                case 7:
                                    if (datarow.KukakuArray[i].Rinsetsu8 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu8 = true;
                                    }
                                    break;

                                case 8:
                                    if (datarow.KukakuArray[i].Rinsetsu9 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu9 = true;
                                    }
                                    break;

                                case 9:
                                    if (datarow.KukakuArray[i].Rinsetsu10 == false)
                                    {
                                        datarow.KukakuArray[i].Rinsetsu10 = true;
                                    }
                                    break;
                            }
                        }
					}
				}
			}
		}

        private void ButaiMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // Raises Heisuu to HeisuuMax and HyourouNissuu to 255, each only when the current
            // value is lower, so values already at or above the target stay as they are.
            Butai datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.部隊].SelectedItems)
            {
                datarow = row as Butai;
                if (datarow != null)
                {
                    if (datarow.Heisuu < datarow.HeisuuMax)
                    {
                        datarow.Heisuu = datarow.HeisuuMax;
                    }
                    if (datarow.HyourouNissuu < 255)
                    {
                        datarow.HyourouNissuu = 255;
                    }
                }
            }
		}

        private void KaidouMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Kaidou datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.街道].SelectedItems)
            {
                datarow = row as Kaidou;
                if (datarow != null)
                {
                    // The maximum level depends on the road's ChikeiID and is looked up in
                    // Reference.ChikeiNameTbl, not fixed here.
                    datarow.SeibiLevel = Reference.ChikeiNameTbl.GetMaxSeibiLevelByID(datarow.ChikeiID);
                }
            }
        }

        private void KaidouMenuItem2_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Kaidou datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.街道].SelectedItems)
            {
                datarow = row as Kaidou;
                if (datarow != null)
                {
                    datarow.SeibiLevel = 0;
                }
            }
        }

        private void KaidouMenuItem3_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Kaidou datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.街道].SelectedItems)
            {
                datarow = row as Kaidou;
                if (datarow != null)
                {
                    // Only values above 1 are lowered to 1; values of 0 and 1 are left unchanged.
                    if (1 < datarow.B1_1C)
                    {
                        datarow.B1_1C = 1;
                    }
                }
            }
        }

        private void YousyoMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Yousyo datarow;
            int i;
            Kaidou tatsukaidou;
            foreach (object row in DataGridArray[(int)Reference.DataName.要所].SelectedItems)
            {
                datarow = row as Yousyo;
                if (datarow != null)
                {
                    // For each selected row, every entry of the whole Kaidou table is scanned for
                    // roads whose PtrYousyo1 or PtrYousyo2 equals the row's Address, meaning roads
                    // joined at either end. Only those with B1_1C of at most 1 get their level
                    // raised to the ChikeiID maximum.
                    for (i = 0; i < Reference.KaidouTbl.DataArray.Length; i++)
                    {
                        tatsukaidou = Reference.KaidouTbl.DataArray[i];
                        if (datarow.Address == tatsukaidou.PtrYousyo1 ||
                            datarow.Address == tatsukaidou.PtrYousyo2)
                        {
                            if (tatsukaidou.B1_1C <= 1)
                            {
                                tatsukaidou.SeibiLevel = Reference.ChikeiNameTbl.GetMaxSeibiLevelByID(tatsukaidou.ChikeiID);
                            }
                        }
                    }
                }
            }
        }

        private void YousyoMenuItem2_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Yousyo datarow;
            int i;
            Kaidou tatsukaidou;
            foreach (object row in DataGridArray[(int)Reference.DataName.要所].SelectedItems)
            {
                datarow = row as Yousyo;
                if (datarow != null)
                {
                    // Same scan as the handler above. Matching roads with B1_1C of at most 1 have
                    // their level set to 0.
                    for (i = 0; i < Reference.KaidouTbl.DataArray.Length; i++)
                    {
                        tatsukaidou = Reference.KaidouTbl.DataArray[i];
                        if (datarow.Address == tatsukaidou.PtrYousyo1 ||
                            datarow.Address == tatsukaidou.PtrYousyo2)
                        {
                            if (tatsukaidou.B1_1C <= 1)
                            {
                                tatsukaidou.SeibiLevel = 0;
                            }
                        }
                    }
                }
            }
        }

        private void YousyoMenuItem3_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Yousyo datarow;
            int i;
            Kaidou tatsukaidou;
            foreach (object row in DataGridArray[(int)Reference.DataName.要所].SelectedItems)
            {
                datarow = row as Yousyo;
                if (datarow != null)
                {
                    // Same scan again. Matching roads whose B1_1C is above 1 get 1, which is the
                    // same change KaidouMenuItem3_Click makes for a single road.
                    for (i = 0; i < Reference.KaidouTbl.DataArray.Length; i++)
                    {
                        tatsukaidou = Reference.KaidouTbl.DataArray[i];
                        if (datarow.Address == tatsukaidou.PtrYousyo1 ||
                            datarow.Address == tatsukaidou.PtrYousyo2)
                        {
                            if (1 < tatsukaidou.B1_1C)
                            {
                                tatsukaidou.B1_1C = 1;
                            }
                        }
                    }
                }
            }
        }

        private void YousyoMenuItem4_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            Yousyo datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.要所].SelectedItems)
            {
                datarow = row as Yousyo;
                if (datarow != null)
                {
                    // Rows are left unchanged while Reference.SelectedSeiryokuAddress is 0.
                    // Otherwise that address becomes the row's PtrJinSetsueiSeiryoku and JinLevel
                    // is set to 2.
                    if (Reference.SelectedSeiryokuAddress != 0)
                    {
                        datarow.PtrJinSetsueiSeiryoku = Reference.SelectedSeiryokuAddress;
                        datarow.JinLevel = 2;
                    }
                }
            }
        }

        private void ParamMenuItem1_Click(object sender, RoutedEventArgs e)
        {
            // Restores each selected Param's Value from its DefaultValue. Unlike the other editing
            // handlers, it has no IsDateChange check.
            Param datarow;
            foreach (object row in DataGridArray[(int)Reference.DataName.Param].SelectedItems)
            {
                datarow = row as Param;
                if (datarow != null)
                {
                    datarow.Value = datarow.DefaultValue;
                }
            }
        }

        //Wwindowクリック (TabControl編集)
        private void SaveData_Click(object sender, RoutedEventArgs e)
        {
            // e.Source is the clicked slot item, and its Parent is the save submenu. The slot
            // number is sender's position in that submenu; for example, the third item is slot 2.
            // The tab index serves as both the DataName and the SaveDataTbl index.
            Reference.DataName dataName = (Reference.DataName)this.tabControl1.SelectedIndex;
            MenuItem parent = e.Source as MenuItem;
            MenuItem menu = parent.Parent as MenuItem;
            int itemIndex = menu.Items.IndexOf(sender);

            Main.SaveDataTbl[this.tabControl1.SelectedIndex].Save(dataName, itemIndex);

            ContextMenu cMenu = DataGridArray[this.tabControl1.SelectedIndex].ContextMenu;
            // The menu is rebuilt after saving so the load item for the slot just written becomes
            // enabled.
            this.SetContextMenuSaveLoad(cMenu, dataName);
        }

        //wwindowクリック (TabControl編集)
        private void LoadData_Click(object sender, RoutedEventArgs e)
        {
            if (N14Tool.IsDateChange())
            {
                return;
            }

            // The slot is recovered the same way as in SaveData_Click. After Load, RefreshView
            // rebuilds the views so the grid shows the loaded values and the sort is reattached.
            Reference.DataName dataName = (Reference.DataName)this.tabControl1.SelectedIndex;
            MenuItem parent = e.Source as MenuItem;
            MenuItem menu = parent.Parent as MenuItem;
            int itemIndex = menu.Items.IndexOf(sender);

            Main.SaveDataTbl[this.tabControl1.SelectedIndex].Load(dataName, itemIndex);

            this.RefreshView();
        }

        //ヘッダークリック (データグリッドソート)
        private void dataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Custom sorting runs only when the current tab has both a comparer and a view.
            // Otherwise Handled stays false and the DataGrid sorts the column itself. The setting
            // ID of the clicked column is found through its DisplayIndex.
            int tabindex = Main.SelectedTabIndex;
            if (this.CompareObjectArray != null
                && this.CompareObjectArray[tabindex] != null
                && this.FilterdList.ListCollectionViewArray[tabindex] != null)
            {
                //ソート
                int displayIndex = e.Column.DisplayIndex;
                int columnID = ColSettings[tabindex].Find(d => d.Index == displayIndex).ID;

                ListSortDirection? sort;
                // A column that is already sorted flips direction. An unsorted column starts in
                // the direction given by its setting's IsAscending. For example, Ascending becomes
                // Descending, and an unsorted column with IsAscending false starts Descending.
                if (e.Column.SortDirection != null)
                {
                    sort = e.Column.SortDirection == ListSortDirection.Ascending
                                ? ListSortDirection.Descending
                                : ListSortDirection.Ascending;
                }
                else
                {
                    sort = ColSettings[tabindex][ColSettings[tabindex].FindIndex(d => d.Index == displayIndex)].IsAscending == true
                        ? ListSortDirection.Ascending
                        : ListSortDirection.Descending;
                }

                // The click must be recorded before CustomSort is assigned, because the comparer
                // reads the history. Assigning CustomSort makes the ListCollectionView sort again
                // at once.
                this.SortHistoryArray[tabindex].Save(new SortHistoryData() { ColmunID = columnID, Direction = (ListSortDirection)sort });

                //ソート専用の比較子を設定
                this.FilterdList.ListCollectionViewArray[tabindex].CustomSort = this.CompareObjectArray[tabindex];

                //自前のカラム表示を使用した際に、ソートした列の色を消えないようにするために設定
                this.DataGridArray[tabindex].Columns[this.DataGridArray[tabindex].Columns.IndexOf(e.Column)].SortDirection = sort;

                //ソート方法はデフォルトのものを使用＆ビューのソートメソッドを使用しない
                e.Handled = true;
            }
            else
            {
                //ソート方法はデフォルトのものを使用＆ビューのソートメソッドを使用
                e.Handled = false;
            }
        }

        //列項目が変更された
        private void dataGrid_ColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
        {
            // Keeps ColSettings Index in step with dragged columns, matching by header text, so
            // headers must be unique within a grid. GetData, Window_Closing and SetColumnHeader
            // later use these Index values.
            int tabindex = Main.SelectedTabIndex;
            int displayIndex = e.Column.DisplayIndex;
            string header = e.Column.Header.ToString();

            ColSettings[tabindex].Find(d => d.Header == header).Index = displayIndex;
        }

        //列順が変更された
        private void dataGrid_ColumnReordered(object sender, DataGridColumnEventArgs e)
        {
            // Rebuilds the header menu after a drag so its entries follow the new display order.
            int tabindex = Main.SelectedTabIndex;
            SetColumnHeaderContextmenu(DataGridArray[tabindex], ColSettings[tabindex]);
        }

        //セル編集前にお呼ばれ
		private void dataGrid_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // The IsDateChange check sets Cancel but does not return, so the checks below still
            // run; they can only add further cancellations. The row is read as a Busyou for the
            // column checks that follow.
            if (N14Tool.IsDateChange()) e.Cancel = true;

            Busyou busyou = e.Row.Item as Busyou;

            // The 所属 column is locked when MibunID is -1, 0, 2, 5, 8 or 9, or when MibunSyousaiID
            // is 0, 2 or 3. It is also locked when MibunID is 6 without a PtrGundan or with a
            // PtrHaigusya, when SyozaiType is 0 unless MibunID is 6, when SyozaiType is 4 unless
            // MibunID is 4, and when SyozaiType is 5 or 15. For example, MibunID 4, MibunSyousaiID
            // 1 and SyozaiType 4 may be edited.
            if ((string)e.Column.Header == "所属")
            {
                if (busyou.MibunID == (int)Reference.MibunName.無し)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.軍団長直外)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.軍団長)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.大名)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                if (busyou.MibunID == (int)Reference.MibunName.生前)
                                {
                                    e.Cancel = true;
                                }
                                else
                                {
                                    if (busyou.MibunID == (int)Reference.MibunName.未発見)
                                    {
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        if (busyou.MibunID == (int)Reference.MibunName.人質)
                                        {
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            if (busyou.MibunID == (int)Reference.MibunName.他)
                                            {
                                                e.Cancel = true;
                                            }
                                            else
                                            {
                                                if (busyou.MibunID == (int)Reference.MibunName.不明)
                                                {
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    if (busyou.MibunID == (int)Reference.MibunName.姫 && (busyou.PtrGundan == 0 || busyou.PtrHaigusya != 0))
                                                    {
                                                        e.Cancel = true;
                                                    }
                                                    else
                                                    {
                                                        if (busyou.SyozaiType == (int)Reference.SyozaiName.無し && busyou.MibunID != (int)Reference.MibunName.姫)
                                                        {
                                                            e.Cancel = true;
                                                        }
                                                        else
                                                        {
                                                            if (busyou.SyozaiType == (int)Reference.SyozaiName.部隊 && busyou.MibunID != (int)Reference.MibunName.捕虜)
                                                            {
                                                                e.Cancel = true;
                                                            }
                                                            else
                                                            {
                                                                if (busyou.SyozaiType == (int)Reference.SyozaiName.任務中)
                                                                {
                                                                    e.Cancel = true;
                                                                }
                                                                else
                                                                {
                                                                    if (busyou.SyozaiType == (int)Reference.SyozaiName.国人衆)
                                                                    {
                                                                        e.Cancel = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        //無問題
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The 拠点 column uses almost the same rules, with two differences: MibunID 6 is always
            // blocked, and SyozaiType 0 is blocked for every MibunID.
            if ((string)e.Column.Header == "拠点")
            {
                if (busyou.MibunID == (int)Reference.MibunName.無し)
                {
                    e.Cancel = true;
                }
                else
                {
                    if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.軍団長直外)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.軍団長)
                        {
                            e.Cancel = true;
                        }
                        else
                        {
                            if (busyou.MibunSyousaiID == (int)Reference.MibunSyousaiName.大名)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                if (busyou.MibunID == (int)Reference.MibunName.生前)
                                {
                                    e.Cancel = true;
                                }
                                else
                                {
                                    if (busyou.MibunID == (int)Reference.MibunName.未発見)
                                    {
                                        e.Cancel = true;
                                    }
                                    else
                                    {
                                        if (busyou.MibunID == (int)Reference.MibunName.人質)
                                        {
                                            e.Cancel = true;
                                        }
                                        else
                                        {
                                            if (busyou.MibunID == (int)Reference.MibunName.他)
                                            {
                                                e.Cancel = true;
                                            }
                                            else
                                            {
                                                if (busyou.MibunID == (int)Reference.MibunName.姫)
                                                {
                                                    e.Cancel = true;
                                                }
                                                else
                                                {
                                                    if (busyou.MibunID == (int)Reference.MibunName.不明)
                                                    {
                                                        e.Cancel = true;
                                                    }
                                                    else
                                                    {
                                                        if (busyou.SyozaiType == (int)Reference.SyozaiName.無し)
                                                        {
                                                            e.Cancel = true;
                                                        }
                                                        else
                                                        {
                                                            if (busyou.SyozaiType == (int)Reference.SyozaiName.部隊 && busyou.MibunID != (int)Reference.MibunName.捕虜)
                                                            {
                                                                e.Cancel = true;
                                                            }
                                                            else
                                                            {
                                                                if (busyou.SyozaiType == (int)Reference.SyozaiName.任務中)
                                                                {
                                                                    e.Cancel = true;
                                                                }
                                                                else
                                                                {
                                                                    if (busyou.SyozaiType == (int)Reference.SyozaiName.国人衆)
                                                                    {
                                                                        e.Cancel = true;
                                                                    }
                                                                    else
                                                                    {
                                                                        //無問題
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
		}

		//セルが編集可能な状態で表示されたときにお呼ばれ
		private void dataGrid1_PreparingCellForEdit(object sender, DataGridPreparingCellForEditEventArgs e)
		{
			if (e.EditingElement as ComboBox != null) return;
			if (e.EditingElement as TextBox != null) return;
			if (e.EditingElement as CheckBox != null) return;
		}

		//右クリックメニュー表示直前
        private void dataGrid_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // Only the 武将 grid subscribes to this event. With no Busyou selected the menu is left
            // as it is, so a 大名交代 item added earlier stays until the next opening with a row
            // selected.
            DataGrid dataGrid = e.Source as DataGrid;
            Busyou busyou = dataGrid.SelectedValue as Busyou;
            ContextMenu menu = dataGrid.ContextMenu;

            if (busyou == null)
            {
                return;
            }

            // The 大名交代 item is offered when MibunID equals MibunName.通常, MibunSyousaiID is not 11,
            // and the row's Address differs from PtrTousyu of the force reached through the row's
            // PtrGundan. The header scan prevents a second copy.
            if (busyou.MibunID == (int)Reference.MibunName.通常 && busyou.MibunSyousaiID != (int)Reference.MibunSyousaiName.国人衆 && Reference.SeiryokuTbl[Reference.GundanTbl[busyou.PtrGundan].PtrSeiryoku].PtrTousyu != busyou.Address)
            {
                foreach (MenuItem item in menu.Items)
                {
                    if ((string)item.Header == "大名交代")
                    {
                        return;
                    }
                }
                MenuItem menuItem = new MenuItem();
                menuItem.Header = "大名交代";
                menuItem.Click += new RoutedEventHandler(this.MenuItem4_Click);

                dataGrid.ContextMenu.Items.Add(menuItem);
            }
            else
            {
                // The item is removed otherwise. The loop breaks immediately after Remove because
                // changing Items while the foreach is still running would throw.
                foreach (MenuItem item in menu.Items)
                {
                    if ((string)item.Header == "大名交代")
                    {
                        dataGrid.ContextMenu.Items.Remove(item);
                        break;
                    }
                }
            }

        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The TabControl's SelectionChanged also receives SelectionChanged events bubbling up
            // from inner selectors such as the DataGrids and the ComboBox. The OriginalSource
            // check drops those, so Main.SelectedTabIndex changes only on a real tab switch.
            int tabindex = ((TabControl)sender).SelectedIndex;
            Reference.DataName dataname = (Reference.DataName)tabindex;

            if ((e.OriginalSource as TabControl) == null)
            {
                return;
            }

            // Main.SelectedTabIndex is what the menu, sort and column handlers use to pick their
            // grid, so it must be set before the user acts on the new tab.
            Browse.Main.SelectedTabIndex = tabindex;
            if (FilterdList != null)
            {
                FilterdList.RefreshStatusBar(dataname);
            }

            // The force combo box and radio buttons are enabled only for these eight DataName
            // tabs. The LightGray foreground is set alongside IsEnabled so disabled controls are
            // visibly greyed out.
            if (dataname == Reference.DataName.武将
                || dataname == Reference.DataName.拠点
                || dataname == Reference.DataName.区画
                || dataname == Reference.DataName.建物
                || dataname == Reference.DataName.部隊
                || dataname == Reference.DataName.国人衆
                || dataname == Reference.DataName.要所
                || dataname == Reference.DataName.街道)
            {
                this.comboBox1.IsEnabled = true;
                this.comboBox1.Foreground = Brushes.Black;
            }
            else
            {
                this.comboBox1.IsEnabled = false;
                this.comboBox1.Foreground = Brushes.LightGray;
            }

            if (dataname == Reference.DataName.武将
                || dataname == Reference.DataName.拠点
                || dataname == Reference.DataName.区画
                || dataname == Reference.DataName.建物
                || dataname == Reference.DataName.部隊
                || dataname == Reference.DataName.国人衆
                || dataname == Reference.DataName.要所
                || dataname == Reference.DataName.街道)
            {
                foreach (RadioButton rb in this.RadioButtonSeiryokuArray)
                {
                    rb.IsEnabled = true;
                    rb.Foreground = Brushes.Black;
                }
            }
            else
            {
                foreach (RadioButton rb in this.RadioButtonSeiryokuArray)
                {
                    rb.IsEnabled = false;
                    rb.Foreground = Brushes.LightGray;
                }
            }

            // The radioButtonMibun group applies only to the 武将 tab and is disabled and greyed out
            // on every other tab.
            if (dataname == Reference.DataName.武将)
            {
                foreach (RadioButton rb in this.RadioButtonMibunArray)
                {
                    rb.IsEnabled = true;
                    rb.Foreground = Brushes.Black;
                }
            }
            else
            {
                foreach (RadioButton rb in this.RadioButtonMibunArray)
                {
                    rb.IsEnabled = false;
                    rb.Foreground = Brushes.LightGray;
                }
            }
        }
    }
}
