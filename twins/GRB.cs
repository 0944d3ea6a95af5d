/*
 * Collects the constants, nested code tables and enums that the wrapper classes share, plus one
 * internal helper. GRBBatch reads the debug flag and throws with codes from Error. It also passes
 * IntAttr and StringAttr members to the native batch calls by their spelled names, through
 * ToString(). checkattrsize asks GurobiDLL.getattrinfo, through a model's Cmodel handle, for an
 * attribute's info and compares one slot of it with a caller's array size. Every member is static,
 * const or a nested type, so instances of GRB carry no state.
 */
namespace Gurobi
{
using System;
using System.Diagnostics.CodeAnalysis;

[SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", Justification = "breaks API")]

[CLSCompliant(true)]

public class GRB
{
    /// <summary>
    /// Static and mutable, so one setting applies to the whole process. When true, GRBBatch writes
    /// a console line when it creates a batch and when it frees one; the flag starts false.
    /// </summary>
    internal static bool debug = false;

    // Class for status values

    public class Status
    {
        /// <summary>
        /// Status codes run consecutively from 1 to 19, each name with its own value. Names also
        /// repeat across tables with different values: Status.NUMERIC is 12 while Error.NUMERIC is
        /// 10014. Always write out the enclosing class.
        /// </summary>
        public const int LOADED = 1;
        public const int OPTIMAL = 2;
        public const int INFEASIBLE = 3;
        public const int INF_OR_UNBD = 4;
        public const int UNBOUNDED = 5;
        public const int CUTOFF = 6;
        public const int ITERATION_LIMIT = 7;
        public const int NODE_LIMIT = 8;
        public const int TIME_LIMIT = 9;
        public const int SOLUTION_LIMIT = 10;
        public const int INTERRUPTED = 11;
        public const int NUMERIC = 12;
        public const int SUBOPTIMAL = 13;
        public const int INPROGRESS = 14;
        public const int USER_OBJ_LIMIT = 15;
        public const int WORK_LIMIT = 16;
        public const int MEM_LIMIT = 17;
        public const int LOCALLY_OPTIMAL = 18;
        public const int LOCALLY_INFEASIBLE = 19;
    }

    // Class for batch status values

    public class BatchStatus
    {
        /// <summary>
        /// Batch states run from 1 to 5; the int returned by GRBBatch.BatchStatus can be compared
        /// against these names.
        /// </summary>
        public const int CREATED = 1;
        public const int SUBMITTED = 2;
        public const int ABORTED = 3;
        public const int FAILED = 4;
        public const int COMPLETED = 5;
    }

    // Class for callback constants

    public class Callback
    {
        /// <summary>
        /// These are the callback location codes. Declaration order is not numeric order: BARRIER
        /// (7) is listed before MESSAGE (6), so go by the value, never by position in the source.
        /// </summary>
        public const int POLLING = 0;
        public const int PRESOLVE = 1;
        public const int SIMPLEX = 2;
        public const int MIP = 3;
        public const int MIPSOL = 4;
        public const int MIPNODE = 5;
        public const int BARRIER = 7;
        public const int MESSAGE = 6;
        public const int MULTIOBJ = 8;
        public const int IIS = 9;
        public const int PDHG = 10;
        public const int NLBAR = 11;

        /// <summary>
        /// Each group of query codes sits in the thousands band that matches its location code. The
        /// PRE_ codes lie in the 1000 band for PRESOLVE = 1, SPX_ in the 2000 band for SIMPLEX = 2,
        /// and so on up to NLBAR_ in the 11000 band for NLBAR = 11. For example, MIPSOL_OBJ is
        /// 4002, inside the 4000 band of MIPSOL = 4.
        /// </summary>
        public const int PRE_COLDEL = 1000;
        public const int PRE_ROWDEL = 1001;
        public const int PRE_SENCHG = 1002;
        public const int PRE_BNDCHG = 1003;
        public const int PRE_COECHG = 1004;

        public const int SPX_ITRCNT = 2000;
        public const int SPX_OBJVAL = 2001;
        public const int SPX_PRIMINF = 2002;
        public const int SPX_DUALINF = 2003;
        public const int SPX_ISPERT = 2004;

        /// <summary>
        /// The PRE_, SPX_ and MIP_ groups start at the round band value (1000, 2000, 3000). MIPSOL_
        /// and every later group starts one above it (4001, 5001 and so on), so don't assume a
        /// common first offset.
        /// </summary>
        public const int MIP_OBJBST = 3000;
        public const int MIP_OBJBND = 3001;
        public const int MIP_NODCNT = 3002;
        public const int MIP_SOLCNT = 3003;
        public const int MIP_CUTCNT = 3004;
        public const int MIP_NODLFT = 3005;
        public const int MIP_ITRCNT = 3006;
        public const int MIP_OPENSCENARIOS = 3007;
        public const int MIP_PHASE = 3008;

        public const int MIPSOL_SOL = 4001;
        public const int MIPSOL_OBJ = 4002;
        public const int MIPSOL_OBJBST = 4003;
        public const int MIPSOL_OBJBND = 4004;
        public const int MIPSOL_NODCNT = 4005;
        public const int MIPSOL_SOLCNT = 4006;
        public const int MIPSOL_OPENSCENARIOS = 4007;
        public const int MIPSOL_PHASE = 4008;

        public const int MIPNODE_STATUS = 5001;
        public const int MIPNODE_REL = 5002;
        public const int MIPNODE_OBJBST = 5003;
        public const int MIPNODE_OBJBND = 5004;
        public const int MIPNODE_NODCNT = 5005;
        public const int MIPNODE_SOLCNT = 5006;
        public const int MIPNODE_BRVAR = 5007;
        public const int MIPNODE_OPENSCENARIOS = 5008;
        public const int MIPNODE_PHASE = 5009;

        public const int BARRIER_ITRCNT = 7001;
        public const int BARRIER_PRIMOBJ = 7002;
        public const int BARRIER_DUALOBJ = 7003;
        public const int BARRIER_PRIMINF = 7004;
        public const int BARRIER_DUALINF = 7005;
        public const int BARRIER_COMPL = 7006;

        /// <summary>
        /// The message band mixes prefixes. MSG_STRING, RUNTIME, WORK, MEMUSED and MAXMEMUSED all
        /// sit in the 6000 band of MESSAGE = 6, although only the first carries the MSG_ prefix.
        /// </summary>
        public const int MSG_STRING = 6001;
        public const int RUNTIME = 6002;
        public const int WORK = 6003;
        public const int MEMUSED = 6004;
        public const int MAXMEMUSED = 6005;

        public const int MULTIOBJ_OBJCNT = 8001;
        public const int MULTIOBJ_SOLCNT = 8002;
        public const int MULTIOBJ_SOL = 8003;
        public const int MULTIOBJ_ITRCNT = 8004;
        public const int MULTIOBJ_OBJBST = 8005;
        public const int MULTIOBJ_OBJBND = 8006;
        public const int MULTIOBJ_STATUS = 8007;
        public const int MULTIOBJ_MIPGAP = 8008;
        public const int MULTIOBJ_NODCNT = 8009;
        public const int MULTIOBJ_NODLFT = 8010;
        public const int MULTIOBJ_RUNTIME = 8011;
        public const int MULTIOBJ_WORK = 8012;

        public const int IIS_CONSTRMIN = 9001;
        public const int IIS_CONSTRMAX = 9002;
        public const int IIS_CONSTRGUESS = 9003;
        public const int IIS_BOUNDMIN = 9004;
        public const int IIS_BOUNDMAX = 9005;
        public const int IIS_BOUNDGUESS = 9006;

        /// <summary>
        /// The PDHG codes 10001 to 10006 are numerically equal to Error codes 10001 to 10006
        /// (OUT_OF_MEMORY through INDEX_OUT_OF_RANGE). A bare int cannot tell which table it came
        /// from without context.
        /// </summary>
        public const int PDHG_ITRCNT   = 10001;
        public const int PDHG_PRIMOBJ  = 10002;
        public const int PDHG_DUALOBJ  = 10003;
        public const int PDHG_PRIMINF  = 10004;
        public const int PDHG_DUALINF  = 10005;
        public const int PDHG_COMPL    = 10006;

        public const int NLBAR_ITRCNT = 11001;
        public const int NLBAR_PRIMOBJ = 11002;
        public const int NLBAR_PRIMINF = 11003;
        public const int NLBAR_DUALINF = 11004;
        public const int NLBAR_COMPL = 11005;

        /// <summary>
        /// 0x7fffffff equals int.MaxValue: every bit is set except the sign bit.
        /// </summary>
        public const int ALL_BIT = 0x7fffffff;
    }

    // Class for errors

    public class Error
    {
        /// <summary>
        /// Error codes form two ranges, 10001 to 10032 and 20001 to 20003. checkattrsize returns
        /// INVALID_ARGUMENT on a size mismatch.
        /// </summary>
        public const int OUT_OF_MEMORY = 10001;
        public const int NULL_ARGUMENT = 10002;
        public const int INVALID_ARGUMENT = 10003;
        public const int UNKNOWN_ATTRIBUTE = 10004;
        public const int DATA_NOT_AVAILABLE = 10005;
        public const int INDEX_OUT_OF_RANGE = 10006;
        public const int UNKNOWN_PARAMETER = 10007;
        public const int VALUE_OUT_OF_RANGE = 10008;
        public const int NO_LICENSE = 10009;
        public const int SIZE_LIMIT_EXCEEDED = 10010;
        public const int CALLBACK = 10011;
        public const int FILE_READ = 10012;
        public const int FILE_WRITE = 10013;
        public const int NUMERIC = 10014;
        public const int IIS_NOT_INFEASIBLE = 10015;
        public const int NOT_FOR_MIP = 10016;
        public const int OPTIMIZATION_IN_PROGRESS = 10017;
        public const int DUPLICATES = 10018;
        public const int NODEFILE = 10019;
        public const int Q_NOT_PSD = 10020;
        public const int QCP_EQUALITY_CONSTRAINT = 10021;
        public const int NETWORK = 10022;
        public const int JOB_REJECTED = 10023;
        public const int NOT_SUPPORTED = 10024;
        public const int EXCEED_2B_NONZEROS = 10025;
        public const int INVALID_PIECEWIE_OBJ = 10026;
        public const int UPDATEMODE_CHANGE = 10027;
        public const int CLOUD = 10028;
        public const int MODEL_MODIFICATION = 10029;
        public const int CSWORKER = 10030;
        public const int TUNE_MODEL_TYPES = 10031;
        public const int SECURITY = 10032;

        /// <summary>
        /// GRBBatch.Get raises INTERNAL itself, before making any native call, when it holds no
        /// batch handle.
        /// </summary>
        public const int NOT_IN_MODEL = 20001;
        public const int FAILED_TO_CREATE_MODEL = 20002;
        public const int INTERNAL = 20003;
    }

    // Constraint sense

    public const char LESS_EQUAL = '<';
    /// <summary>
    /// Senses are single chars, not ints ('&lt;', '&gt;' and '='), so they must be stored and
    /// compared as char.
    /// </summary>
    public const char GREATER_EQUAL = '>';
    public const char EQUAL = '=';

    // Variable type

    public const char CONTINUOUS = 'C';
    /// <summary>
    /// Each variable type is a distinct one-letter char code. SEMIINT is 'N' rather than 'S', which
    /// SEMICONT already holds.
    /// </summary>
    public const char BINARY = 'B';
    public const char INTEGER = 'I';
    public const char SEMICONT = 'S';
    public const char SEMIINT = 'N';

    // Optimization sense

    public const int MINIMIZE = 1;
    /// <summary>
    /// MINIMIZE and MAXIMIZE are +1 and -1, opposite signs of the same magnitude, unlike the
    /// 0-based codes elsewhere in this class.
    /// </summary>
    public const int MAXIMIZE = -1;

    // SOS constraint types

    public const int SOS_TYPE1 = 1;
    /// <summary>
    /// SOS types are 1 and 2, matching their names; no type has the value 0.
    /// </summary>
    public const int SOS_TYPE2 = 2;

    // Generic constraint constant


    public const int GENCONSTR_MAX = 0;
    /// <summary>
    /// General constraint kinds run without gaps from 0 (MAX) to 18 (LOGISTIC).
    /// </summary>
    public const int GENCONSTR_MIN = 1;
    public const int GENCONSTR_ABS = 2;
    public const int GENCONSTR_AND = 3;
    public const int GENCONSTR_OR = 4;
    public const int GENCONSTR_NORM = 5;
    public const int GENCONSTR_NL = 6;
    public const int GENCONSTR_INDICATOR = 7;
    public const int GENCONSTR_PWL = 8;
    public const int GENCONSTR_POLY = 9;
    public const int GENCONSTR_EXP = 10;
    public const int GENCONSTR_EXPA = 11;
    public const int GENCONSTR_LOG = 12;
    public const int GENCONSTR_LOGA = 13;
    public const int GENCONSTR_POW = 14;
    public const int GENCONSTR_SIN = 15;
    public const int GENCONSTR_COS = 16;
    public const int GENCONSTR_TAN = 17;
    public const int GENCONSTR_LOGISTIC = 18;

    // General constraint function argument codes

    public const int OPCODE_CONSTANT = 0;
    /// <summary>
    /// Opcodes run from 0 to 19 and are numbered separately from the GENCONSTR_ kinds. For example,
    /// OPCODE_SIN is 9 while GENCONSTR_SIN is 15, so the two sets must not be mixed.
    /// </summary>
    public const int OPCODE_VARIABLE = 1;
    public const int OPCODE_PLUS = 2;
    public const int OPCODE_MINUS = 3;
    public const int OPCODE_MULTIPLY = 4;
    public const int OPCODE_DIVIDE = 5;
    public const int OPCODE_UMINUS = 6;
    public const int OPCODE_SQUARE = 7;
    public const int OPCODE_SQRT = 8;
    public const int OPCODE_SIN = 9;
    public const int OPCODE_COS = 10;
    public const int OPCODE_TAN = 11;
    public const int OPCODE_POW = 12;
    public const int OPCODE_EXP = 13;
    public const int OPCODE_LOG = 14;
    public const int OPCODE_LOG2 = 15;
    public const int OPCODE_LOG10 = 16;
    public const int OPCODE_LOGISTIC = 17;
    public const int OPCODE_TANH = 18;
    public const int OPCODE_SIGNPOW = 19;

    // Basis status values

    public const int BASIC = 0;
    /// <summary>
    /// BASIC is 0 and the three other states are negative (-1, -2, -3), so any value below zero is
    /// a non-basic or superbasic state.
    /// </summary>
    public const int NONBASIC_LOWER = -1;
    public const int NONBASIC_UPPER = -2;
    public const int SUPERBASIC = -3;

    // Infinity value

    public const double INFINITY = 1e100;
    /// <summary>
    /// INFINITY and UNDEFINED are finite doubles, not double.PositiveInfinity, so double.IsInfinity
    /// returns false for them. Compare against these constants directly. UNDEFINED (1e101) is
    /// larger than INFINITY (1e100), so the two never coincide.
    /// </summary>
    public const double UNDEFINED = 1e101;
    /// <summary>
    /// 2,000,000,000 stays below int.MaxValue (2,147,483,647), so adding up to 147,483,647 to it
    /// still fits in an int.
    /// </summary>
    public const int MAXINT = 2000000000;

    // Character/string limits

    public const int MAX_STRLEN = 512;
    /// <summary>
    /// These are three independent limits: MAX_NAMELEN (255) is below MAX_STRLEN (512), and
    /// MAX_TAGLEN (10240) exceeds both.
    /// </summary>
    public const int MAX_NAMELEN = 255;
    public const int MAX_TAGLEN = 10240;

    // Max and default values for ConcurrentJobs parameter

    public const int MAX_CONCURRENT = 64;
    /// <summary>
    /// DEFAULT_CS_PORT sits under the ConcurrentJobs heading but is a separate value, 61000,
    /// unrelated to MAX_CONCURRENT.
    /// </summary>
    public const int DEFAULT_CS_PORT = 61000;

    /// <summary>
    /// Public const values are copied into each calling assembly when it is compiled. If any
    /// constant in this class changes, callers built against the old value keep using it until they
    /// are rebuilt.
    /// </summary>
    public const int VERSION_MAJOR = 14;
    public const int VERSION_MINOR = 0;
    public const int VERSION_TECHNICAL = 0;

    /// <summary>
    /// Most parameter-value groups follow one pattern: AUTO is -1, OFF or the first choice is 0,
    /// and stronger settings count up. For example, CUTS_AGGRESSIVE is 2.
    /// </summary>
    public const int CUTS_AUTO = (-1);
    public const int CUTS_OFF = 0;
    public const int CUTS_CONSERVATIVE = 1;
    public const int CUTS_AGGRESSIVE = 2;
    public const int CUTS_VERYAGGRESSIVE = 3;

    public const int PRESOLVE_AUTO = (-1);
    public const int PRESOLVE_OFF = 0;
    public const int PRESOLVE_CONSERVATIVE = 1;
    public const int PRESOLVE_AGGRESSIVE = 2;

    /// <summary>
    /// METHOD_NONE and METHOD_AUTO are both -1. A switch cannot list both as case labels, because
    /// the compiler rejects duplicate cases, and a value of -1 reads as either name.
    /// </summary>
    public const int METHOD_NONE = (-1);
    public const int METHOD_AUTO = (-1);
    public const int METHOD_PRIMAL = 0;
    public const int METHOD_DUAL = 1;
    public const int METHOD_BARRIER = 2;
    public const int METHOD_CONCURRENT = 3;
    public const int METHOD_DETERMINISTIC_CONCURRENT = 4;
    public const int METHOD_DETERMINISTIC_CONCURRENT_SIMPLEX = 5;
    public const int METHOD_PDHG = 6;
    public const int METHOD_NLBARRIER = 7;

    public const int BARHOMOGENEOUS_AUTO = (-1);
    public const int BARHOMOGENEOUS_OFF = 0;
    public const int BARHOMOGENEOUS_ON = 1;

    /// <summary>
    /// BARORDER_AUTOMATIC follows the -1 pattern under a different spelling, AUTOMATIC rather than
    /// AUTO.
    /// </summary>
    public const int BARORDER_AUTOMATIC = (-1);
    public const int BARORDER_AMD = 0;
    public const int BARORDER_NESTEDDISSECTION = 1;

    /// <summary>
    /// MIPFOCUS has no -1 entry; BALANCED at 0 is its lowest value.
    /// </summary>
    public const int MIPFOCUS_BALANCED = 0;
    public const int MIPFOCUS_FEASIBILITY = 1;
    public const int MIPFOCUS_OPTIMALITY = 2;
    public const int MIPFOCUS_BESTBOUND = 3;

    public const int SIMPLEXPRICING_AUTO = (-1);
    public const int SIMPLEXPRICING_PARTIAL = 0;
    public const int SIMPLEXPRICING_STEEPEST_EDGE = 1;
    public const int SIMPLEXPRICING_DEVEX = 2;
    public const int SIMPLEXPRICING_STEEPEST_QUICK = 3;

    public const int VARBRANCH_AUTO = (-1);
    public const int VARBRANCH_PSEUDO_REDUCED = 0;
    public const int VARBRANCH_PSEUDO_SHADOW = 1;
    public const int VARBRANCH_MAX_INFEAS = 2;
    public const int VARBRANCH_STRONG = 3;

    /// <summary>
    /// Partition flags are distinct powers of two (16, 8, 4, 2, 1), so they can be combined with
    /// OR. For example, PARTITION_ROOTSTART | PARTITION_ROOTEND is 12, and (v &amp;
    /// PARTITION_NODES) != 0 tests the 2 bit.
    /// </summary>
    public const int PARTITION_EARLY		= 16;
    public const int PARTITION_ROOTSTART	= 8;
    public const int PARTITION_ROOTEND		= 4;
    public const int PARTITION_NODES		= 2;
    public const int PARTITION_CLEANUP		= 1;

    /// <summary>
    /// This group and the FEASRELAX_ group count up from 0 and have no -1 AUTO entry.
    /// </summary>
    public const int MIP_PHASE_NOREL = 0;
    public const int MIP_PHASE_SEARCH = 1;
    public const int MIP_PHASE_IMPROVE = 2;

    public const int FEASRELAX_LINEAR = 0;
    public const int FEASRELAX_QUADRATIC = 1;
    public const int FEASRELAX_CARDINALITY = 2;

    //
    // Check that attribute name exists, and that the structural array is the
    // correct size.
    //
    [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]

    internal static int checkattrsize(GRBModel model, string attrname, int size)
    {
        // The native call fills a three-slot buffer, but only info[1] is read afterwards.
        int[] info = new int[3];
        // A nonzero code from getattrinfo is returned as is, and the size comparison is skipped;
        // info is examined only when the lookup returned 0.
        int error = GurobiDLL.getattrinfo(model.Cmodel, attrname, info);
        // Example: if the lookup returns 0, info[1] is 5 and size is 4, the result becomes
        // INVALID_ARGUMENT (10003). If the two are equal, the 0 passes through, so a caller reads
        // 0 as success.
        if (error == 0 && size != info[1])
        {
            error = GRB.Error.INVALID_ARGUMENT;
        }
        return error;
    }

    /// <summary>
    /// Like every enum here, members get implicit values starting at 0 in declaration order.
    /// Inserting or reordering members shifts the number of every later member.
    /// </summary>
    public enum CharAttr {
        VType,
        Sense,
        QCSense,
        NLCSense,
    };

    /// <summary>
    /// Some names repeat across enums: FuncPieceError, FuncPieceLength, FuncPieceRatio and MIPGap
    /// appear in both DoubleAttr and DoubleParam. Only the enum type tells an attribute from a
    /// parameter.
    /// </summary>
    public enum DoubleAttr {
        FarkasProof,
        IterCount,
        Kappa,
        KappaExact,
        MIPGap,
        MaxBound,
        MaxCoeff,
        MaxObjCoeff,
        MaxQCCoeff,
        MaxQCLCoeff,
        MaxQObjCoeff,
        MaxRHS,
        MaxQCRHS,
        MinBound,
        MinCoeff,
        MinObjCoeff,
        MinQCCoeff,
        MinQCLCoeff,
        MinQObjCoeff,
        MinRHS,
        MinQCRHS,
        NodeCount,
        DNumNZs,
        ObjBound,
        ObjBoundC,
        ObjCon,
        ObjNAbsTol,
        ObjNCon,
        ObjNRelTol,
        ObjNWeight,
        ObjNVal,
        ObjVal,
        OpenNodeCount,
        PoolObjBound,
        PoolNObjVal,
        PoolObjVal,
        Runtime,
        Work,
        ScenNObjBound,
        ScenNObjVal,
        MemUsed,
        MaxMemUsed,
        ObjPassNIterCount,
        ObjPassNMIPGap,
        ObjPassNNodeCount,
        ObjPassNObjBound,
        ObjPassNObjVal,
        ObjPassNOpenNodeCount,
        ObjPassNRuntime,
        ObjPassNWork,
        PDHGIterCount,
        BarX,
        PreCrossoverX,
        LB,
        Obj,
        ObjN,
        PStart,
        PreFixVal,
        RC,
        SALBLow,
        SALBUp,
        SAObjLow,
        SAObjUp,
        SAUBLow,
        SAUBUp,
        ScenNLB,
        ScenNUB,
        ScenNObj,
        ScenNX,
        Start,
        UB,
        UnbdRay,
        VarHintVal,
        X,
        PoolNX,
        Xn,
        BarPi,
        PreCrossoverPi,
        DStart,
        FarkasDual,
        Pi,
        RHS,
        SARHSLow,
        SARHSUp,
        Slack,
        ScenNRHS,
        QCPi,
        QCRHS,
        QCSlack,
        FuncPieceError,
        FuncPieceLength,
        FuncPieceRatio,
        NLCRHS,
        NLCSlack,
        BoundSVio,
        BoundSVioSum,
        MaxVio,
        BoundVio,
        BoundVioSum,
        ComplVio,
        ComplVioSum,
        ConstrResidual,
        ConstrResidualSum,
        ConstrSResidual,
        ConstrSResidualSum,
        ConstrSVio,
        ConstrSVioSum,
        ConstrVio,
        ConstrVioSum,
        DualResidual,
        DualResidualSum,
        DualSResidual,
        DualSResidualSum,
        DualSVio,
        DualSVioSum,
        DualVio,
        DualVioSum,
        IntVio,
        IntVioSum,
        PoolNMaxVio,
        PoolNBoundVio,
        PoolNBoundVioSum,
        PoolNConstrVio,
        PoolNConstrVioSum,
        PoolNIntVio,
        PoolNIntVioSum,
    };

    /// <summary>
    /// A parameter enum is a separate type from the attribute enums, so an overload taking
    /// DoubleParam never accepts a DoubleAttr member of the same name.
    /// </summary>
    public enum DoubleParam {
        BarConvTol,
        BarQCPConvTol,
        BestBdStop,
        BestObjStop,
        CSQueueTimeout,
        Cutoff,
        FeasRelaxBigM,
        FeasibilityTol,
        FuncMaxVal,
        FuncPieceError,
        FuncPieceLength,
        FuncPieceRatio,
        Heuristics,
        ImproveStartGap,
        ImproveStartNodes,
        ImproveStartTime,
        ImproveStartWork,
        IntFeasTol,
        IterationLimit,
        MIPGap,
        MIPGapAbs,
        MarkowitzTol,
        MemLimit,
        NLBarCFeasTol,
        NLBarDFeasTol,
        NLBarInitMu,
        NLBarPFeasTol,
        NLBarStartPush,
        NodeLimit,
        NodefileStart,
        NoRelHeurTime,
        NoRelHeurWork,
        ObjScale,
        OptimalityTol,
        PDHGAbsTol,
        PDHGConvTol,
        PDHGIterLimit,
        PDHGRelTol,
        PDHGEarlyCrossover,
        PSDTol,
        PerturbValue,
        PoolGap,
        PoolGapAbs,
        PreSOS1BigM,
        PreSOS2BigM,
        SoftMemLimit,
        StartTimeLimit,
        StartWorkLimit,
        TimeLimit,
        TuneTimeLimit,
        TuneCleanup,
        TuneTargetMIPGap,
        TuneTargetTime,
        WLSTokenRefresh,
        WorkLimit,
        PDHGMIPHeurTime,
        PDHGMIPHeurWork,

    };

    /// <summary>
    /// GRBBatch.Get(GRB.IntAttr) sends attr.ToString(), so the spelled member name is what reaches
    /// GRBgetbatchintattr. Renaming a member changes that string, while reordering members does not
    /// affect those calls.
    /// </summary>
    public enum IntAttr {
        BatchErrorCode,
        /// <summary>
        /// This BatchStatus member is distinct from the nested class GRB.BatchStatus that holds the
        /// status codes. Likewise, the Status member below is distinct from the class GRB.Status.
        /// </summary>
        BatchStatus,
        BarStatus,
        PreCrossoverStatus,
        BarIterCount,
        NLBarIterCount,
        Fingerprint,
        IISMinimal,
        IsMIP,
        IsNLP,
        IsQCP,
        IsQP,
        IsMultiObj,
        IsConvex,
        ModelSense,
        NumBinVars,
        NumConstrs,
        NumGenConstrs,
        NumIntVars,
        NumNZs,
        NumObj,
        NumPWLObjVars,
        NumQCNZs,
        NumNLConstrs,
        NumQConstrs,
        NumQNZs,
        NumScenarios,
        NumSOS,
        NumStart,
        NumVars,
        ObjNPriority,
        SolCount,
        Status,
        TuneResultCount,
        LicenseExpiration,
        ConcurrentWinMethod,
        NumObjPasses,
        ObjNPass,
        ObjPassNStatus,
        BranchPriority,
        IISLB,
        IISUB,
        IISLBForce,
        IISUBForce,
        Partition,
        PoolIgnore,
        PWLObjCvx,
        VBasis,
        VarHintPri,
        VarPreStat,
        CBasis,
        IISConstr,
        IISConstrForce,
        Lazy,
        IISSOS,
        IISSOSForce,
        IISQConstr,
        IISQConstrForce,
        GenConstrType,
        IISGenConstr,
        IISGenConstrForce,
        /// <summary>
        /// FuncPieces and FuncNonlinear appear in both IntAttr and IntParam, as they do between the
        /// double enums.
        /// </summary>
        FuncPieces,
        FuncNonlinear,
        IISNLConstr,
        IISNLConstrForce,
        BoundSVioIndex,
        BoundVioIndex,
        ComplVioIndex,
        ConstrResidualIndex,
        ConstrSResidualIndex,
        ConstrSVioIndex,
        ConstrVioIndex,
        DualResidualIndex,
        DualSResidualIndex,
        DualSVioIndex,
        DualVioIndex,
        IntVioIndex,
        PoolNBoundVioIndex,
        PoolNConstrVioIndex,
        PoolNIntVioIndex,
    };

    /// <summary>
    /// IntParam members share some names with IntAttr members, so always qualify them with the enum
    /// type.
    /// </summary>
    public enum IntParam {
        AggFill,
        Aggregate,
        BarCorrectors,
        BarHomogeneous,
        BarIterLimit,
        BarOrder,
        BranchDir,
        CliqueCuts,
        ConcurrentJobs,
        ConcurrentMethod,
        ConcurrentMIP,
        CoverCuts,
        Crossover,
        CrossoverBasis,
        CSBatchMode,
        CSClientLog,
        CSIdleTimeout,
        CSPriority,
        CSTLSInsecure,
        CutAggPasses,
        CutPasses,
        Cuts,
        DegenMoves,
        Disconnected,
        DisplayInterval,
        DistributedMIPJobs,
        DualImpliedCuts,
        DualReductions,
        FixVarsInIndicators,
        FlowCoverCuts,
        FlowPathCuts,
        FuncNonlinear,
        FuncPieces,
        GUBCoverCuts,
        GomoryPasses,
        IgnoreNames,
        IISMethod,
        ImpliedCuts,
        InfProofCuts,
        InheritParams,
        IntegralityFocus,
        NLBarIterLimit,
        NLPHeur,
        JSONSolDetail,
        RelaxLiftCuts,
        RLTCuts,
        BQPCuts,
        PSDCuts,
        OACuts,
        LicenseID,
        LiftProjectCuts,
        InfUnbdInfo,
        LazyConstraints,
        LogToConsole,
        LPWarmStart,
        MIPFocus,
        MIPSepCuts,
        MIQCPMethod,
        MIRCuts,
        Method,
        MinRelNodes,
        MasterKnapsackCuts,
        MixingCuts,
        MultiObjMethod,
        MultiObjPre,
        ModKCuts,
        NetworkAlg,
        NetworkCuts,
        NonConvex,
        NodeMethod,
        NoRelHeurSolutions,
        NormAdjust,
        NumericFocus,
        OBBT,
        ObjNumber,
        ObjPassNumber,
        OptimalityTarget,
        OutputFlag,
        PartitionPlace,
        PDHGGPU,
        PoolSearchMode,
        PoolSolutions,
        PreCrush,
        PreDepRow,
        PreDual,
        PreMIQCPForm,
        PrePasses,
        PreQLinearize,
        PreSOS1Encoding,
        PreSOS2Encoding,
        PreSparsify,
        Presolve,
        ProjImpliedCuts,
        PumpPasses,
        QCPDual,
        Quad,
        RINS,
        Record,
        ScaleFlag,
        ScenarioNumber,
        Seed,
        ServerTimeout,
        SiftMethod,
        Sifting,
        SimplexPricing,
        SolutionLimit,
        SolutionNumber,
        SolutionTarget,
        StartNodeLimit,
        StartNumber,
        StrongCGCuts,
        SubMIPCuts,
        SubMIPNodes,
        Symmetry,
        ThreadLimit,
        Threads,
        TSPort,
        TuneCriterion,
        TuneDynamicJobs,
        TuneJobs,
        TuneMetric,
        TuneOutput,
        TuneResults,
        TuneTrials,
        UpdateMode,
        VarBranch,
        WLSTokenDuration,
        ZeroHalfCuts,
        ZeroObjNodes,
        NoRelTreeHeur,
        PDHGMIPHeurSolutions,
    };

    /// <summary>
    /// GRBBatch.Get(GRB.StringAttr) sends the spelled name through ToString() to
    /// GRBgetbatchstrattr; BatchErrorMessage and BatchID go that way.
    /// </summary>
    public enum StringAttr {
        BatchErrorMessage,
        BatchID,
        ModelName,
        ObjNName,
        ScenNName,
        VarName,
        VTag,
        ConstrName,
        CTag,
        QCName,
        QCTag,
        GenConstrName,
        NLCName,
        NLCTag,
    };

    /// <summary>
    /// The members follow the same implicit 0-based numbering as the other enums.
    /// </summary>
    public enum StringParam {
        CSAuthToken,
        CSAPIAccessID,
        CSAPISecret,
        CSAppName,
        CloudAccessID,
        CloudSecretKey,
        CloudHost,
        CloudPool,
        ComputeServer,
        ServerPassword,
        CSRouter,
        CSGroup,
        JobID,
        LogFile,
        CSManager,
        NodefileDir,
        ResultFile,
        SolFiles,
        TokenServer,
        UserName,
        WLSAccessID,
        WLSConfig,
        WLSSecret,
        WLSToken,
        WLSProxy,
        WorkerPassword,
        WorkerPool,
        Dummy,
    };

    /// <summary>
    /// The constructor is public and parameterless; an instance holds nothing, since every member
    /// is static, const or a nested type.
    /// </summary>
    public GRB() { }
}
}
