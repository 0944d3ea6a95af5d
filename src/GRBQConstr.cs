using System;
using System.Runtime.InteropServices;

namespace Gurobi
{
    /// <summary>
    /// Quadratic constraint object class.
    /// </summary>

    [CLSCompliant(true)]
    public class GRBQConstr
    {
        private GRBModel model; // this is the model it is inserted into
        private int num;       // index of constraint into model

        /// <summary>
        /// Is this quadratic constraint part of an IIS
        /// (0 = no, 1 = yes)?
        /// Read-only attribute. Use ComputeIIS() to populate.
        /// </summary>

        public int IISQConstr                            // IIS QConstr
        { get { return Get(GRB.IntAttr.IISQConstr); } }

        /// <summary>
        /// Is this quadratic constraint forced to be in the IIS
        /// (0 = no, 1 = yes)? 
        /// </summary>

        public int IISQConstrForce                              // IIS QConstr Force
        {
            get { return Get(GRB.IntAttr.IISQConstrForce); }
            set { Set(GRB.IntAttr.IISQConstrForce, value); }
        }

        /// <summary>
        /// Name of the quadratic constraint.
        /// </summary>

        public string QCName                             // QConstr Name
        {
            get { return Get(GRB.StringAttr.QCName); }
            set { Set(GRB.StringAttr.QCName, value); }
        }

        /// <summary>
        /// Value for constraint dual variable in the current solution.
        /// Read-only attribute.
        /// </summary>

        public double QCPi                             // QConstr Pi
        { get { return Get(GRB.DoubleAttr.QCPi); } }

        /// <summary>
        /// Right-hand side for the quadratic constraint.
        /// </summary>

        public double QCRHS                              // QConstr Rhs
        {
            get { return Get(GRB.DoubleAttr.QCRHS); }
            set { Set(GRB.DoubleAttr.QCRHS, value); }
        }

        /// <summary>
        /// Direction of the quadratic constraint.
        /// </summary>

        public char QCSense                              // QConstr Sense
        {
            get { return Get(GRB.CharAttr.QCSense); }
            set { Set(GRB.CharAttr.QCSense, value); }
        }

        /// <summary>
        /// Slack value for a quadratic constraint
        /// in the most recently computed solution.
        /// Read-only attribute.
        /// </summary>

        public double QCSlack                          // QConstr Slack
        { get { return Get(GRB.DoubleAttr.QCSlack); } }

        /// <summary>
        /// Tag value for the quadratic constraint.
        /// </summary>

        public string QCTag                             // QConstr Tag
        {
            get { return Get(GRB.StringAttr.QCTag); }
            set { Set(GRB.StringAttr.QCTag, value); }
        }

        /***********************************************************************
         * ################# INTERNAL members past this point ##################*/

        /// <summary>
        /// Constructor for a GRBQConstr.
        /// 
        /// The element is either properly set to an index in
        /// a Gurobi qconstr array, or to -2 if it is a temporary qconstr
        /// that will be added to a model in the future.
        /// </summary>

        public GRBQConstr()
        {
            num = -2; model = null;
        }

        internal GRBQConstr(GRBModel m, int qconstr)
        {
            model = m;
            num = qconstr;
        }


        internal int index { get { return num; } set { num = value; } }

        // Constant char qconstr attribute querying method, specifying the attribute as an enum.
        // This method may be used to retrieve the following character qconstr attributes: ['QCSense'].

        /// <summary>
        /// Retrieve a character attribute value (See also Remarks).
        /// </summary>
        ///
        /// <param name="attr"> Character attribute for which the value is desired.
        /// </param>
        ///
        /// <returns> A char containing the value of the attribute.
        /// </returns>
        ///
        /// <example>
        /// <code>
        /// Console.WriteLine("Quadratic constraint sense is " + constr.Get(GRB.CharAttr.QCSense));
        /// </code>
        /// </example>

        public char Get(GRB.CharAttr attr)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            char val;
            int error = GurobiDLL.GRBgetcharattrelement(
                model.Cmodel,
                attr.ToString(),
                num, out val);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Get",error);

            return val;
        }

        // Constant integer qconstr attribute querying method, specifying the attribute as an enum.
        // This method may be used to retrieve the following integer qconstr attributes: ['IISQConstr', 'IISQConstrForce'].

        /// <summary>
        /// Retrieve an integer attribute value (See also Remarks).
        /// </summary>
        ///
        /// <param name="attr"> Integer attribute for which the value is desired.
        /// </param>
        ///
        /// <returns> An integer containing the value of the attribute.
        /// </returns>
        ///
        /// <example>
        /// <code>
        /// Console.WriteLine("Quadratic constraint is" + (constr.Get(GRB.IntAttr.IISQConstr) == 0 ? " not " : " ") + "in the IIS");
        /// </code>
        /// </example>

        public int Get(GRB.IntAttr attr)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            int val;
            int error = GurobiDLL.GRBgetintattrelement(
                model.Cmodel,
                attr.ToString(),
                num, out val);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Get",error);

            return val;
        }

        // Constant double qconstr attribute querying method, specifying the attribute as an enum.
        // This method may be used to retrieve the following double qconstr attributes: ['QCPi','QCRHS','QCSlack'].


        /// <summary>
        /// Retrieve a double attribute value (See also Remarks).
        /// </summary>
        ///
        /// <param name="attr"> Double attribute for which the value is desired.</param>
        ///
        /// <returns> A double containing the value of the attribute.
        /// </returns>
        ///
        /// <example>
        /// <code>
        /// Console.WriteLine("Quadratic constraint RHS is " + constr.Get(GRB.DoubleAttr.QCRHS));
        /// </code>
        /// </example>

        public double Get(GRB.DoubleAttr attr)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            double val;
            int error = GurobiDLL.GRBgetdblattrelement(
                model.Cmodel,
                attr.ToString(),
                num, out val);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Get",error);

            return val;
        }

        // Constant string qconstr attribute querying method, specifying the attribute as an enum.
        // This method may be used to retrieve the following string qconstr attributes: ['QCName','QCTag'].


        /// <summary>
        /// Retrieve a string attribute value (See also Remarks).
        /// </summary>
        ///
        /// <param name="attr"> String attribute for which the value is desired.</param>
        ///
        /// <returns> A string containing the value of the attribute.
        /// </returns>
        ///
        /// <example>
        /// <code>
        /// Console.WriteLine("Quadratic constraint name is " + constr.Get(GRB.StringAttr.QCName));
        /// </code>
        /// </example>

        public string Get(GRB.StringAttr attr)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            IntPtr val = IntPtr.Zero;
            int error = GurobiDLL.GRBgetstrattrelement(
                model.Cmodel,
                attr.ToString(),
                num, out val);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Get",error);

            return val != IntPtr.Zero ? Marshal.PtrToStringAnsi(val) : "";
        }

        // Set a constant char qconstr attribute, specifying the attribute as an enum.
        // This method may be used to modify the following char qconstr attributes: ['QCSense'].
        // The parameter newvalue specifies the new value for the attribute.

        /// <summary>
        /// Modify a character attribute.
        /// </summary>
        ///
        /// <param name="attr">     Character attribute to be modified. </param>
        /// <param name="newvalue"> Desired new value for the attribute.
        /// </param>
        ///
        /// <example>
        /// <code>
        /// QConstr[i].Set(GRB.CharAttr.QCSense, '&lt;');
        /// </code>
        /// </example>

        public void Set(GRB.CharAttr attr, char newvalue)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            int error = GurobiDLL.GRBsetcharattrelement(
                model.Cmodel,
                attr.ToString(),
                num, newvalue);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Set",error);
        }


        // Set a constant integer qconstr attribute, specifying the attribute as an enum.
        // This method may be used to modify the following integer qconstr attributes: ['IISQConstrForce'].
        // The parameter newvalue specifies the new value for the attribute.

        /// <summary>
        /// Modify an integer attribute.
        /// </summary>
        ///
        /// <param name="attr">     Integer attribute to be modified. </param>
        /// <param name="newvalue"> Desired new value for the attribute.
        /// </param>
        ///
        /// <example>
        /// <code>
        /// QConstr[i].Set(GRB.IntAttr.IISQConstrForce, 1);
        /// </code>
        /// </example>

        public void Set(GRB.IntAttr attr,
                        int newvalue)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            int error = GurobiDLL.GRBsetintattrelement(
                model.Cmodel,
                attr.ToString(),
                num, newvalue);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Set",error);
        }


        // Set a constant double qconstr attribute, specifying the attribute as an enum.
        // This method may be used to modify the following double qconstr attributes: ['QCRHS'].
        // The parameter newvalue specifies the new value for the attribute.

        /// <summary>
        /// Modify a double attribute.
        /// </summary>
        ///
        /// <param name="attr">     Double attribute to be modified. </param>
        /// <param name="newvalue"> Desired new value for the attribute.
        /// </param>
        ///
        /// <example>
        /// <code>
        /// QConstr[i].Set(GRB.DoubleAttr.QCRHS, 1.0);
        /// </code>
        /// </example>

        public void Set(GRB.DoubleAttr attr,
                        double newvalue)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            int error = GurobiDLL.GRBsetdblattrelement(
                model.Cmodel,
                attr.ToString(),
                num, newvalue);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Set",error);
        }


        // Set a constant string qconstr attribute, specifying the attribute as an enum.
        // This method may be used to modify the following string qconstr attributes: ['QCName','QCTag'].
        // 
        // The parameter newvalue specifies the new value for the attribute.

        /// <summary>
        /// Modify a string attribute.
        /// </summary>
        ///
        /// <param name="attr">     String attribute to be modified. </param>
        /// <param name="newvalue"> Desired new value for the attribute.
        /// </param>
        ///
        /// <example>
        /// <code>
        /// QConstr[i].Set(GRB.StringAttr.QCName, "New name");
        /// </code>
        /// </example>

        public void Set(GRB.StringAttr attr,
                        string newvalue)
        {
            if (num < 0 || model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(model, attr.ToString(), (int)GRB.Char_Attr.QCSENSE);
            if (status != 0) throw new GRBException("Not QConstr attribute", status);

            int error = GurobiDLL.GRBsetstrattrelement(
                model.Cmodel,
                attr.ToString(),
                num, newvalue);
            if (error != 0) throw new GRBException("Error at GRBQConstr.Set",error);
        }
    }
}
