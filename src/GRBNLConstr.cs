using System;
using System.Runtime.InteropServices;

namespace Gurobi
{

    /// <summary>
    /// Nonlinear constraint object
    /// </summary>

    [CLSCompliant(true)]
    public class GRBNLConstr
    {

        // ################# Public members ##################

        /// <summary>
        /// Is this nonlinear constraint part of an IIS
        /// (0 = no, 1 = yes)?
        /// Read-only attribute, use ComputeIIS()
        /// to populate.
        /// </summary>

        public int IISNLConstr                           // IIS Nonlinear Constraint
        { get { return Get(GRB.IntAttr.IISNLConstr); } }

        /// <summary>
        /// Is this nonlinear constraint forced to be in the IIS
        /// (0 = no, 1 = yes)?
        /// </summary>
        public int IISNLConstrForce                       // IIS Nonlinear Constraint Forced
        {
            get { return Get(GRB.IntAttr.IISNLConstrForce); }
            set { Set(GRB.IntAttr.IISNLConstrForce, value); }
        }

        /// <summary>
        /// Name of the nonlinear constraint.
        /// </summary>
        public string NLCName                            // Nonlinear Constraint Name
        {
            get { return Get(GRB.StringAttr.NLCName); }
            set { Set(GRB.StringAttr.NLCName, value); }
        }

        /// <summary>
        /// Right-hand side value for the nonlinear constraint.
        /// </summary>
        public double NLCRHS                             // Nonlinear Constraint Rhs
        {
            get { return Get(GRB.DoubleAttr.NLCRHS); }
            set { Set(GRB.DoubleAttr.NLCRHS, value); }
        }

        /// <summary>
        /// Sense for the nonlinear constraint.
        /// </summary>
        public char NLCSense                             // Nonlinear Constraint Sense
        {
            get { return Get(GRB.CharAttr.NLCSense); }
            set { Set(GRB.CharAttr.NLCSense, value); }
        }

        /// <summary>
        /// Slack value for nonlinear constraints
        /// in the most recently computed solution.
        /// Read-only attribute.
        /// </summary>

        public double NLCSlack                           // Nonlinear Constraint Slack
        { get { return Get(GRB.DoubleAttr.NLCSlack); } }

        /// <summary>
        /// Tag value for the nonlinear constraint.
        /// </summary>

        public string NLCTag                         // Nonlinear Constraint Tag
        {
            get { return Get(GRB.StringAttr.NLCTag); }
            set { Set(GRB.StringAttr.NLCTag, value); }
        }


        /***********************************************************************
         * ################# INTERNAL members past this point ##################*/

        // Constructor for GRBNLConstr.
        //
        // The element is either properly set to an index in a Gurobi nonlinear constraint array, 
        // if one exists, or to -2 if it is a temporary nonlinear constraint
        // that will be added to a model in the future.

        public GRBNLConstr() { _model = null; _index = -2; }
        internal GRBNLConstr(GRBModel model, int index) { _model = model; _index = index; }
        private GRBModel _model; // this is the model it is inserted into 
        private int _index;      // From C, index 0 ...

        // returns the index
        internal int index { get { return _index; } set { _index = value; } }


        // Retrieve an integer nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to retrieve the following integer attributes:
        // IISNLConstr, IISNLConstrForce.

        /// <summary>
        /// Retrieve a integer attribute value (See also Remarks).
        /// </summary>
        ///
        /// <param name="attr"> Integer attribute for which the value is desired.  Note
        /// that this method cannot be used to query string-valued
        /// attributes. </param>
        ///
        /// <returns> An integer containing the value of the attribute.
        /// </returns>
        ///
        /// <example>
        /// <code>
        /// Console.Write("Status is {0}", c.Get(GRB.IntAttr.IISNLConstr));
        /// </code>
        /// </example>

        public int Get(GRB.IntAttr attr)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            int val;
            int error = GurobiDLL.GRBgetintattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       out val);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Get",error);

            return val;
        }

        // Retrieve a character nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to retrieve the following character attributes: NLCSense.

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
        /// Console.Write("Nonlinear constraint sense is {0}", c.Get(GRB.CharAttr.NLCSense));
        /// </code>
        /// </example>

        public char Get(GRB.CharAttr attr)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            char val;
            int error = GurobiDLL.GRBgetcharattrelement(_model.Cmodel, 
                                                        attr.ToString(), 
                                                        _index, 
                                                        out val);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Get",error);

            return val;
        }

        // Retrieve a double-precision nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to retrieve the following double attributes:
        // NLCRHS, NLCSlack.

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
        /// Console.Write("Nonlinear constraint RHS is {0}", c.Get(GRB.DoubleAttr.NLCRHS));
        /// </code>
        /// </example>

        public double Get(GRB.DoubleAttr attr)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            double val;
            int error = GurobiDLL.GRBgetdblattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       out val);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Get",error);

            return val;
        }

        // Retrieve a string nonlinear constraint attribute, specifying the attribute as an
        // enum.  This method may be used to retrieve the following string attributes: NLCName, NLCTag.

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
        /// Console.Write("Nonlinear constraint name is {0}", c.Get(GRB.StringAttr.NLCName));
        /// </code>
        /// </example>

        public string Get(GRB.StringAttr attr)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            IntPtr val = IntPtr.Zero;
            int error = GurobiDLL.GRBgetstrattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       out val);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Get",error);

            return val != IntPtr.Zero ? Marshal.PtrToStringAnsi(val) : "";
        }

        // Set an integer nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to modify the following integer attributes: IISNLConstrForce.
        //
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
        /// c.Set(GRB.IntAttr.IISNLConstrForce, 0);
        /// </code>
        /// </example>

        public void Set(GRB.IntAttr attr,
                 int newvalue)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            int error = GurobiDLL.GRBsetintattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       newvalue);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Set",error);
        }


        // Set a character nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to modify the following character attributes: NLCSense.
        //
        // The parameter newvalue specifies the value of the attribute.

        /// <summary>
        /// Modify a character attribute.
        /// </summary>
        ///
        /// <param name="attr">     Character attribute to be modified.   </param>
        /// <param name="newvalue"> Desired new value for the attribute.
        /// </param>
        ///
        /// <example>
        /// <code>
        /// c.Set(GRB.CharAttr.NLCSense, '&gt;');
        /// </code>
        /// </example>

        public void Set(GRB.CharAttr attr,
                 char newvalue)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            int error = GurobiDLL.GRBsetcharattrelement(_model.Cmodel, 
                                                        attr.ToString(), 
                                                        _index, 
                                                        newvalue);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Set",error);
        }


        // Set a double-precision nonlinear constraint attribute, specifying the attribute as an enum.
        // This method may be used to modify the following double attributes: NLCRHS.
        //
        // The parameter newvalue specifies the value of the attribute.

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
        /// c.Set(GRB.DoubleAttr.NLCRHS, 1.0);
        /// </code>
        /// </example>

        public void Set(GRB.DoubleAttr attr,
                 double newvalue)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            int error = GurobiDLL.GRBsetdblattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       newvalue);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Set",error);
        }


        // Set a string nonlinear constraint attribute, specifying the attribute as an
        // enum.  This method may be used to modify the following string attributes: NLCName, NLCTag.
        //
        // The parameter newvalue specifies the value of the attribute.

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
        /// c.Set(GRB.StringAttr.NLCName, "NLC0");
        /// </code>
        /// </example>

        public void Set(GRB.StringAttr attr,
                 string newvalue)
        {
            if (_index < 0 || _model == null) throw new GRBException(GRB.Error.NOT_IN_MODEL);

            int status = GRB.checkattrsize(_model, attr.ToString(), (int)GRB.Char_Attr.NLCONSTR);
            if (status != 0) throw new GRBException("Not a nonlinear constraint attribute", status);

            int error = GurobiDLL.GRBsetstrattrelement(_model.Cmodel, 
                                                       attr.ToString(), 
                                                       _index, 
                                                       newvalue);
            if (error != 0) throw new GRBException("Error at GRBNLConstr.Set",error);
        }
    }

}
