using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class MainForm
{
    private IContainer components = null;

    private DataGridView resultsGrid;
    private TabControl mainTabs;
    private GroupBox chestGroupBox;
    private GroupBox trainGroupBox;
    private GroupBox namiGroupBox;
    private GroupBox lienTangGroupBox;
    private GroupBox ttvtGroupBox;
    private CheckBox chestEnabledCheckBox;
    private NumericUpDown chestFromHourUpDown;
    private NumericUpDown chestToHourUpDown;
    private TextBox trainMapTextBox;
    private NumericUpDown trainZoneUpDown;
    private TextBox trainSkillsTextBox;
    private TextBox trainHpRangeTextBox;
    private TextBox trainMoveRangeTextBox;
    private NumericUpDown trainChestDelayUpDown;
    private CheckBox trainRepeatQuestCheckBox;
    private CheckBox trainOpenChestCheckBox;
    private CheckBox trainBuyFoodCheckBox;
    private CheckBox trainReviveCheckBox;
    private NumericUpDown namiPartySizeUpDown;
    private NumericUpDown namiRequiredKeysUpDown;
    private NumericUpDown lienTangPartySizeUpDown;
    private NumericUpDown lienTangRequiredKeysUpDown;
    private CheckBox lienTangOutFinalFloorCheckBox;
    private NumericUpDown ttvtPartySizeUpDown;
    private NumericUpDown ttvtRequiredKeysUpDown;
    private CheckBox ttvtMergeShellCheckBox;
    private CheckBox ttvtMergeBookCheckBox;
    private CheckBox ttvtLearnProfessionCheckBox;
    private Button saveButton;
    private Button exportButton;
    private Button logButton;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        resultsGrid = new DataGridView();
        mainTabs = new TabControl();
        chestGroupBox = new GroupBox();
        trainGroupBox = new GroupBox();
        namiGroupBox = new GroupBox();
        lienTangGroupBox = new GroupBox();
        ttvtGroupBox = new GroupBox();
        chestEnabledCheckBox = new CheckBox();
        chestFromHourUpDown = NewNumber(0, 23);
        chestToHourUpDown = NewNumber(0, 23);
        trainMapTextBox = new TextBox();
        trainZoneUpDown = NewNumber(0, 100);
        trainSkillsTextBox = new TextBox();
        trainHpRangeTextBox = new TextBox();
        trainMoveRangeTextBox = new TextBox();
        trainChestDelayUpDown = NewNumber(0, 10000);
        trainRepeatQuestCheckBox = new CheckBox();
        trainOpenChestCheckBox = new CheckBox();
        trainBuyFoodCheckBox = new CheckBox();
        trainReviveCheckBox = new CheckBox();
        namiPartySizeUpDown = NewNumber(1, 20);
        namiRequiredKeysUpDown = NewNumber(1, 10);
        lienTangPartySizeUpDown = NewNumber(1, 20);
        lienTangRequiredKeysUpDown = NewNumber(1, 10);
        lienTangOutFinalFloorCheckBox = new CheckBox();
        ttvtPartySizeUpDown = NewNumber(1, 20);
        ttvtRequiredKeysUpDown = NewNumber(1, 10);
        ttvtMergeShellCheckBox = new CheckBox();
        ttvtMergeBookCheckBox = new CheckBox();
        ttvtLearnProfessionCheckBox = new CheckBox();
        saveButton = new Button();
        exportButton = new Button();
        logButton = new Button();
        ((ISupportInitialize)resultsGrid).BeginInit();
        mainTabs.SuspendLayout();
        SuspendLayout();
        //
        // resultsGrid: account cells 0-11, the mode flags, the hidden stored settings
        //
        resultsGrid.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        resultsGrid.Location = new Point(12, 12);
        resultsGrid.Name = "resultsGrid";
        resultsGrid.Size = new Size(876, 260);
        resultsGrid.TabIndex = 0;
        for (int i = 0; i < 12; i++)
            resultsGrid.Columns.Add("cell" + i, i == 0 ? "#" : i == 1 ? "Account" : i.ToString());
        AddFlagColumn(UiText.la, UiText.a0370ac1);
        AddFlagColumn(UiText.b735dbe1, UiText.kq);
        AddFlagColumn(UiText.lb, UiText.kp);
        AddFlagColumn(UiText.lc, UiText.a6aec1ce);
        AddFlagColumn(UiText.ld, UiText.b8c25d80);
        resultsGrid.Columns.Add(UiText.kz, UiText.kz);
        resultsGrid.Columns[UiText.kz].Visible = false;
        resultsGrid.SelectionChanged += ResultsGrid_SelectionChanged;
        resultsGrid.DefaultValuesNeeded += ResultsGrid_DefaultValuesNeeded;
        // Mono's grid raises UserAddedRow, never DefaultValuesNeeded, when the user enters the new row.
        resultsGrid.UserAddedRow += ResultsGrid_DefaultValuesNeeded;
        //
        // mainTabs: one page a mode, in the order of GetActiveTabKey
        //
        mainTabs.Location = new Point(12, 280);
        mainTabs.Name = "mainTabs";
        mainTabs.Size = new Size(760, 260);
        mainTabs.TabIndex = 1;
        AddPage("chestPage", UiText.a0370ac1, chestGroupBox, "chestGroupBox");
        AddPage("trainPage", UiText.kq, trainGroupBox, "trainGroupBox");
        AddPage("namiPage", UiText.kp, namiGroupBox, "namiGroupBox");
        AddPage("lienTangPage", UiText.a6aec1ce, lienTangGroupBox, "lienTangGroupBox");
        AddPage("ttvtPage", UiText.b8c25d80, ttvtGroupBox, "ttvtGroupBox");
        //
        // chestGroupBox
        //
        AddCheck(chestGroupBox, chestEnabledCheckBox, "chestEnabledCheckBox", "On", 10, 0);
        AddField(chestGroupBox, chestFromHourUpDown, "chestFromHourUpDown", "From hour", 1);
        AddField(chestGroupBox, chestToHourUpDown, "chestToHourUpDown", "To hour", 2);
        chestToHourUpDown.Value = 23;
        //
        // trainGroupBox
        //
        AddField(trainGroupBox, trainMapTextBox, "trainMapTextBox", "Map", 0);
        AddField(trainGroupBox, trainZoneUpDown, "trainZoneUpDown", "Zone", 1);
        AddField(trainGroupBox, trainSkillsTextBox, "trainSkillsTextBox", "Skills", 2);
        AddField(trainGroupBox, trainHpRangeTextBox, "trainHpRangeTextBox", "HP range", 3);
        AddField(trainGroupBox, trainMoveRangeTextBox, "trainMoveRangeTextBox", "Move range", 4);
        AddField(trainGroupBox, trainChestDelayUpDown, "trainChestDelayUpDown", "Chest delay", 5);
        AddCheck(trainGroupBox, trainRepeatQuestCheckBox, "trainRepeatQuestCheckBox", "Repeat quest", 320, 0);
        AddCheck(trainGroupBox, trainOpenChestCheckBox, "trainOpenChestCheckBox", "Open chest", 320, 1);
        AddCheck(trainGroupBox, trainBuyFoodCheckBox, "trainBuyFoodCheckBox", "Buy food", 320, 2);
        AddCheck(trainGroupBox, trainReviveCheckBox, "trainReviveCheckBox", "Revive with Beri", 320, 3);
        //
        // namiGroupBox
        //
        AddField(namiGroupBox, namiPartySizeUpDown, "namiPartySizeUpDown", "Party size", 0);
        AddField(namiGroupBox, namiRequiredKeysUpDown, "namiRequiredKeysUpDown", "Keys", 1);
        //
        // lienTangGroupBox
        //
        AddField(lienTangGroupBox, lienTangPartySizeUpDown, "lienTangPartySizeUpDown", "Party size", 0);
        AddField(lienTangGroupBox, lienTangRequiredKeysUpDown, "lienTangRequiredKeysUpDown", "Keys", 1);
        AddCheck(lienTangGroupBox, lienTangOutFinalFloorCheckBox, "lienTangOutFinalFloorCheckBox", "Leave at final floor", 10, 2);
        //
        // ttvtGroupBox
        //
        AddField(ttvtGroupBox, ttvtPartySizeUpDown, "ttvtPartySizeUpDown", "Party size", 0);
        AddField(ttvtGroupBox, ttvtRequiredKeysUpDown, "ttvtRequiredKeysUpDown", "Keys", 1);
        AddCheck(ttvtGroupBox, ttvtMergeShellCheckBox, "ttvtMergeShellCheckBox", "Merge shells", 10, 2);
        AddCheck(ttvtGroupBox, ttvtMergeBookCheckBox, "ttvtMergeBookCheckBox", "Merge books", 10, 3);
        AddCheck(ttvtGroupBox, ttvtLearnProfessionCheckBox, "ttvtLearnProfessionCheckBox", "Learn profession", 10, 4);
        //
        // saveButton, exportButton, logButton
        //
        AddButton(saveButton, "saveButton", "Save", 0);
        saveButton.Click += SaveButton_Click;
        AddButton(exportButton, "exportButton", "Export", 1);
        exportButton.Click += ExportButton_Click;
        AddButton(logButton, "logButton", "Log", 2);
        logButton.Click += LogButton_Click;
        //
        // MainForm
        //
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(900, 552);
        Controls.Add(resultsGrid);
        Controls.Add(mainTabs);
        Name = "MainForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Accounts";
        ((ISupportInitialize)resultsGrid).EndInit();
        mainTabs.ResumeLayout(false);
        ResumeLayout(false);
    }

    private static NumericUpDown NewNumber(int minimum, int maximum)
    {
        NumericUpDown upDown = new NumericUpDown();
        upDown.Minimum = minimum;
        upDown.Maximum = maximum;
        return upDown;
    }

    private void AddFlagColumn(string name, string headerText)
    {
        DataGridViewCheckBoxColumn column = new DataGridViewCheckBoxColumn();
        column.Name = name;
        column.HeaderText = headerText;
        resultsGrid.Columns.Add(column);
    }

    private void AddPage(string name, string text, GroupBox groupBox, string groupBoxName)
    {
        TabPage page = new TabPage(text);
        page.Name = name;
        groupBox.Dock = DockStyle.Fill;
        groupBox.Name = groupBoxName;
        groupBox.Text = text;
        page.Controls.Add(groupBox);
        mainTabs.TabPages.Add(page);
    }

    private static void AddField(GroupBox groupBox, Control control, string name, string caption, int line)
    {
        Label label = new Label();
        label.AutoSize = true;
        label.Location = new Point(10, 24 + line * 28);
        label.Name = name + "Label";
        label.Text = caption;
        control.Location = new Point(110, 20 + line * 28);
        control.Name = name;
        control.Size = new Size(180, 20);
        groupBox.Controls.Add(label);
        groupBox.Controls.Add(control);
    }

    private static void AddCheck(GroupBox groupBox, CheckBox checkBox, string name, string text, int left, int line)
    {
        checkBox.AutoSize = true;
        checkBox.Location = new Point(left, 22 + line * 28);
        checkBox.Name = name;
        checkBox.Text = text;
        groupBox.Controls.Add(checkBox);
    }

    private void AddButton(Button button, string name, string text, int line)
    {
        button.Location = new Point(788, 302 + line * 34);
        button.Name = name;
        button.Size = new Size(100, 26);
        button.Text = text;
        Controls.Add(button);
    }
}
