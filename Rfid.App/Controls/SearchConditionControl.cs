/*
 * Gathers the filter controls into one panel in four rows, 28 pixels apart. The fields are
 * internal, so code in the same assembly reads each filter straight from its control.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// The search panel of the main window: every filter the register search takes.
    /// </summary>
    public class SearchConditionControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        internal CostControl ucCost;
        internal DateRangeControl ucDateRange;
        internal DepartmentControl ucDepartment;
        internal DateRangeControl ucDateRange2;
        internal AtclCategoryControl ucAtclCategory;
        internal AtclCategoryNumControl ucAtclCategoryNum;
        internal AtclSizControl ucAtclSiz;
        internal AtclSizNumControl ucAtclSizNum;
        internal AcquisitionClassControl ucAcquisitionClassControl;
        internal PurchaseSerialNoControl ucPurchaseSerialNo;
        internal PrintConditionControl ucPrintCondition;

        public SearchConditionControl()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The cost control and both date ranges get their labels here, while the department, item
        /// and acquisition controls set their own. Tab order reaches the purchase serial field
        /// before the print filter, even though the print filter sits to its left.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCost = new CostControl();
            this.ucDateRange = new DateRangeControl();
            this.ucDepartment = new DepartmentControl();
            this.ucDateRange2 = new DateRangeControl();
            this.ucAtclCategory = new AtclCategoryControl();
            this.ucAtclCategoryNum = new AtclCategoryNumControl();
            this.ucAtclSiz = new AtclSizControl();
            this.ucAtclSizNum = new AtclSizNumControl();
            this.ucAcquisitionClassControl = new AcquisitionClassControl();
            this.ucPurchaseSerialNo = new PurchaseSerialNoControl();
            this.ucPrintCondition = new PrintConditionControl();
            base.SuspendLayout();
            this.ucCost.Location = new System.Drawing.Point(0, 0);
            this.ucCost.Name = "ucCost";
            this.ucCost.TabIndex = 0;
            this.ucCost.LabelName = "취득금액 : ";
            this.ucDateRange.Location = new System.Drawing.Point(330, 0);
            this.ucDateRange.Name = "ucDateRange";
            this.ucDateRange.TabIndex = 1;
            this.ucDateRange.LabelName = "취득일자 : ";
            this.ucDepartment.Location = new System.Drawing.Point(0, 28);
            this.ucDepartment.Name = "ucDepartment";
            this.ucDepartment.TabIndex = 2;
            this.ucDateRange2.Location = new System.Drawing.Point(330, 28);
            this.ucDateRange2.Name = "ucDateRange2";
            this.ucDateRange2.TabIndex = 3;
            this.ucDateRange2.LabelName = "구입일자 : ";
            this.ucAtclCategory.Location = new System.Drawing.Point(0, 56);
            this.ucAtclCategory.Name = "ucAtclCategory";
            this.ucAtclCategory.TabIndex = 4;
            this.ucAtclCategoryNum.Location = new System.Drawing.Point(205, 56);
            this.ucAtclCategoryNum.Name = "ucAtclCategoryNum";
            this.ucAtclCategoryNum.TabIndex = 5;
            this.ucAtclSiz.Location = new System.Drawing.Point(375, 56);
            this.ucAtclSiz.Name = "ucAtclSiz";
            this.ucAtclSiz.TabIndex = 6;
            this.ucAtclSizNum.Location = new System.Drawing.Point(580, 56);
            this.ucAtclSizNum.Name = "ucAtclSizNum";
            this.ucAtclSizNum.TabIndex = 7;
            this.ucAcquisitionClassControl.Location = new System.Drawing.Point(0, 84);
            this.ucAcquisitionClassControl.Name = "ucAcquisitionClassControl";
            this.ucAcquisitionClassControl.TabIndex = 8;
            this.ucPurchaseSerialNo.Location = new System.Drawing.Point(495, 84);
            this.ucPurchaseSerialNo.Name = "ucPurchaseSerialNo";
            this.ucPurchaseSerialNo.TabIndex = 9;
            this.ucPrintCondition.Location = new System.Drawing.Point(255, 84);
            this.ucPrintCondition.Name = "ucPrintCondition";
            this.ucPrintCondition.TabIndex = 10;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.ucCost);
            base.Controls.Add(this.ucDateRange);
            base.Controls.Add(this.ucDepartment);
            base.Controls.Add(this.ucDateRange2);
            base.Controls.Add(this.ucAtclCategory);
            base.Controls.Add(this.ucAtclCategoryNum);
            base.Controls.Add(this.ucAtclSiz);
            base.Controls.Add(this.ucAtclSizNum);
            base.Controls.Add(this.ucAcquisitionClassControl);
            base.Controls.Add(this.ucPurchaseSerialNo);
            base.Controls.Add(this.ucPrintCondition);
            base.Name = "SearchConditionControl";
            base.Size = new System.Drawing.Size(912, 144);
            base.ResumeLayout(false);
        }
    }
}
