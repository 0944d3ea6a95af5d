using System;
using System.Collections.Generic;

namespace Gurobi
{
    /// <summary>
    /// Nonlinear expression object.
    /// </summary>
    [CLSCompliant(true)]
    public class GRBNLExpr
    {

        // ##################### Internal members #####################

        private _ExprTree _root;

        internal GRBNLExpr(_ExprTree root) { _root = root; }

        internal _ExprTree Root { get { return _root; } set { _root = value; } }

        /*
         * Construct a nonlinear expression from constant.
         *
         * @param arg Constant
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromConstant(double arg)
        {
            return new GRBNLExpr(_ExprTree.FromConstant(arg));
        }

        /*
         * Construct a nonlinear expression from variable.
         *
         * @param arg Variable
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromVar(GRBVar arg)
        {
            return new GRBNLExpr(_ExprTree.FromVar(arg));
        }

        /*
         * Construct a nonlinear expression from linear expression.
         *
         * @param arg Linear expression
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromLinExpr(GRBLinExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromLinExpr(arg));
        }

        /*
         * Construct a nonlinear expression from quadratic expression.
         *
         * @param arg Quadratic expression
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromQuadExpr(GRBQuadExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromQuadExpr(arg));
        }

        /*
         * Build ''plus'' nonlinear expression from its arguments (given as a list). Note that the argument
         * list can be of any length.
         *
         * @param args List of arguments to sum up.
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromPlus(params GRBNLExpr[] args)
        {
            List<Object> treeargs = new List<Object>(args.Length);
            for (int i = 0; i < args.Length; i++)
            {
                treeargs.Add(args[i].Root);
            }
            return new GRBNLExpr(new _ExprTree(GRB.OPCODE_PLUS, treeargs));
        }

        /*
         * Build ''multiply'' nonlinear expression from its arguments (given as a list). Note that the
         * argument list can be of any length.
         *
         * @param args List of arguments to multiply.
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromMultiply(params GRBNLExpr[] args)
        {
            List<Object> treeargs = new List<Object>(args.Length);
            for (int i = 0; i < args.Length; i++)
            {
                treeargs.Add(args[i].Root);
            }
            return new GRBNLExpr(new _ExprTree(GRB.OPCODE_MULTIPLY, treeargs));
        }

        /*
         * Compute square root expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing square root
         **/
        public static GRBNLExpr Sqrt(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromSqrt(arg.Root));
        }

        /*
         * Compute sine expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing sine
         **/
        public static GRBNLExpr Sin(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromSin(arg.Root));
        }

        /*
         * Compute cosine expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing cosine
         **/
        public static GRBNLExpr Cos(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromCos(arg.Root));
        }

        /*
         * Compute tangent expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing tangent
         **/
        public static GRBNLExpr Tan(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromTan(arg.Root));
        }

        /*
         * Compute exponential expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing exponential
         **/
        public static GRBNLExpr Exp(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromExp(arg.Root));
        }

        /*
         * Compute natural log expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing natural log
         **/
        public static GRBNLExpr Log(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromLog(arg.Root));
        }

        /*
         * Compute base-2 log expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing base-2 log
         **/
        public static GRBNLExpr Log2(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromLog2(arg.Root));
        }

        /*
         * Compute base-10 log expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing base-10 log
         **/
        public static GRBNLExpr Log10(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromLog10(arg.Root));
        }

        /*
         * Compute logistic expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing logistic
         **/
        public static GRBNLExpr Logistic(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromLogistic(arg.Root));
        }

        /*
         * Compute hyperbolic tangent expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing hyperbolic tangent
         **/
        public static GRBNLExpr Tanh(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromTanh(arg.Root));
        }

        /*
         * Compute square expression for a nonlinear expression.
         *
         * @param arg nonlinear expression
         * @return Expression object representing square
         **/
        public static GRBNLExpr Square(GRBNLExpr arg)
        {
            return new GRBNLExpr(_ExprTree.FromSquare(arg.Root));
        }

        /*
         * Compute signpow expression for a nonlinear expression and an exponent.
         *
         * @param base nonlinear expression
         * @param exponent exponent
         * @return Expression object representing sign(base) * abs(base) ^ exponent
         **/
        public static GRBNLExpr Signpow(GRBNLExpr @base, GRBNLExpr exponent)
        {
            return new GRBNLExpr(_ExprTree.FromSignpow(@base.Root, exponent.Root));
        }

        /*
         * Compute power expression for a pair of nonlinear expression.
         *
         * @param base base
         * @param exponent exponent
         * @return Expression object representing base ^ exponent
         **/
        public static GRBNLExpr Pow(GRBNLExpr @base, GRBNLExpr exponent)
        {
            return new GRBNLExpr(_ExprTree.FromPow(@base.Root, exponent.Root));
        }

        /*
         * Compute power expression for a base nonlinear expression and a fixed exponent.
         *
         * @param base base
         * @param exponent fixed exponent
         * @return Expression object representing base ^ exponent
         **/
        public static GRBNLExpr Pow(GRBNLExpr @base, double exponent)
        {
            if (exponent == 2.0)
                return new GRBNLExpr(_ExprTree.FromSquare(@base.Root));

            return new GRBNLExpr(_ExprTree.FromPow(@base.Root, _ExprTree.FromConstant(exponent)));
        }

        /*
         * Compute power expression for a fixed base and nonlinear exponent.
         *
         * @param base fixed base
         * @param exponent exponent
         * @return Expression object representing base ^ exponent
         **/
        public static GRBNLExpr Pow(double @base, GRBNLExpr exponent)
        {
            return new GRBNLExpr(_ExprTree.FromPow(_ExprTree.FromConstant(@base), exponent.Root));
        }

        public static implicit operator GRBNLExpr(double a)     { return FromConstant(a); }
        public static implicit operator GRBNLExpr(GRBVar var)   { return FromVar(var); }
        public static implicit operator GRBNLExpr(GRBLinExpr le) { return FromLinExpr(le); }
        public static implicit operator GRBNLExpr(GRBQuadExpr qe) { return FromQuadExpr(qe); }

        /// <summary>
        /// Binary addition operator for nonlinear expressions.
        /// </summary>
        ///
        /// <param name="expr1"> Nonlinear expression argument </param>
        /// <param name="expr2"> Nonlinear expression argument
        /// </param>
        ///
        /// <returns> A new nonlinear expression object.
        /// </returns>

        public static GRBNLExpr operator +(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            _ExprTree[] args = new _ExprTree[2];

            args[0] = expr1.Root;
            args[1] = expr2.Root;
            return new GRBNLExpr(_ExprTree.FromPlus(args));
        }

        /// <summary>
        /// Binary subtract operator for nonlinear expressions.
        /// </summary>
        ///
        /// <param name="expr1"> Nonlinear expression argument </param>
        /// <param name="expr2"> Nonlinear expression argument
        /// </param>
        ///
        /// <returns> A new nonlinear expression object.
        /// </returns>

        public static GRBNLExpr operator -(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromMinus(expr1.Root, expr2.Root));
        }

        /// <summary>
        /// Nonlinear expressions unary minus.
        /// </summary>
        ///
        /// <param name="expr"> Argument for unary operator.
        /// </param>
        ///
        /// <returns> A new nonlinear expression object.
        /// </returns>

        public static GRBNLExpr operator -(GRBNLExpr expr)
        {
            return new GRBNLExpr(_ExprTree.FromUminus(expr.Root));
        }

        /// <summary>
        /// Binary multiplication operator for nonlinear expressions.
        /// </summary>
        ///
        /// <param name="expr1"> Nonlinear expression argument </param>
        /// <param name="expr2"> Nonlinear expression argument
        /// </param>
        ///
        /// <returns> A new nonlinear expression object.
        /// </returns>

        public static GRBNLExpr operator *(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            _ExprTree[] args = new _ExprTree[2];

            args[0] = expr1.Root;
            args[1] = expr2.Root;
            return new GRBNLExpr(_ExprTree.FromMultiply(args));
        }

        /// <summary>
        /// Binary division operator for nonlinear expressions.
        /// </summary>
        ///
        /// <param name="expr1"> Nonlinear expression argument </param>
        /// <param name="expr2"> Nonlinear expression argument
        /// </param>
        ///
        /// <returns> A new nonlinear expression object.
        /// </returns>

        public static GRBNLExpr operator /(GRBNLExpr expr1, GRBNLExpr expr2)
        {
            return new GRBNLExpr(_ExprTree.FromDivide(expr1.Root, expr2.Root));
        }

        /// <summary>
        /// Nonlinear constraint ({@literal <=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator <=(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs - rhs;
            tmp.sense = '<';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal <=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator <=(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs;
            tmp.rhs = rhs;
            tmp.sense = '<';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal <=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator <=(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = rhs;
            tmp.rhs = lhs;
            tmp.sense = '>';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal >=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator >=(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs - rhs;
            tmp.sense = '>';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal >=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator >=(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs;
            tmp.rhs = rhs;
            tmp.sense = '>';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal >=}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator >=(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = rhs;
            tmp.rhs = lhs;
            tmp.sense = '<';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal =}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator ==(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs - rhs;
            tmp.sense = '=';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal =}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator ==(GRBNLExpr lhs, double rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = lhs;
            tmp.rhs = rhs;
            tmp.sense = '=';
            return tmp;
        }

        /// <summary>
        /// Nonlinear constraint ({@literal =}) operator.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the resulting constraint. </param>
        /// <param name="rhs"> Right-hand-side of the resulting constraint.
        /// </param>
        ///
        /// <returns> A temporary nonlinear constraint object.
        /// </returns>

        public static GRBTempNLConstr operator ==(double lhs, GRBNLExpr rhs)
        {
            GRBTempNLConstr tmp = new GRBTempNLConstr();

            tmp.expr = rhs;
            tmp.rhs = lhs;
            tmp.sense = '=';
            return tmp;
        }

        /// <summary>
        /// Comparison operator. Not supported; always throws InvalidOperationException.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the comparison. </param>
        /// <param name="rhs"> Right-hand-side of the comparison.
        /// </param>

        public static GRBTempNLConstr operator !=(GRBNLExpr lhs, GRBNLExpr rhs)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Comparison operator. Not supported; always throws InvalidOperationException.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the comparison. </param>
        /// <param name="rhs"> Right-hand-side of the comparison.
        /// </param>

        public static GRBTempNLConstr operator !=(GRBNLExpr lhs, double rhs)
        {
            throw new InvalidOperationException();
        }

        /// <summary>
        /// Comparison operator. Not supported; always throws InvalidOperationException.
        /// </summary>
        ///
        /// <param name="lhs"> Left-hand-side of the comparison. </param>
        /// <param name="rhs"> Right-hand-side of the comparison.
        /// </param>

        public static GRBTempNLConstr operator !=(double lhs, GRBNLExpr rhs)
        {
            throw new InvalidOperationException();
        }

        /*
         * Write expression array representation.
         *
         * @param opcode Array to put opcodes into
         * @param data Array to put constant values and variable references into
         * @param parent Array to put parent link references
         * @return void
         */
        public void ToArrayRepr(out int[] opcode, out object[] data, out int[] parent)
        {
            _root.ToArrayRepr(out opcode, out data, out parent);
        }

        /*
         * Read expression array representation from 3 arrays.
         *
         * @param opcode Opcodes array
         * @param data Data array
         * @param parent Parent array
         * @return Nonlinear expression object
         */
        public static GRBNLExpr FromArrayRepr(int[] opcode, object[] data, int[] parent)
        {
            return new GRBNLExpr(_ExprTree.FromArrayRepr(opcode, data, parent));
        }

        /*
         * Copy nonlinear expression object.
         *
         * @return A new nonlinear expression object sharing the same expression tree
         */
        public GRBNLExpr Copy()
        {
            return new GRBNLExpr(_root);
        }

        /// <summary>
        /// Format nonlinear expression in a string.
        /// </summary>
        ///
        /// <returns> string representation of the expression.
        /// </returns>

        public override string ToString()
        {
            return _root.ToInfixString();
        }
    }
}
