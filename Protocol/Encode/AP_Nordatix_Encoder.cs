/*
 * Builds outgoing AP_Nordatix frames. The Encode overloads differ only in where the MAP_CDU comes
 * from: a factory keyed by the function type, a bare unit carrying one command byte, or a unit the
 * caller supplies. Each overload wraps that unit in MAP_A and NP_A, stamps the frame with
 * enumFunctionProtocolType cast to a byte, and passes the frame's Data through TransferredForSend.
 * Subclasses choose the function type by overriding InitializeComponent.
 */
using System.Linq;

namespace BELTEDEX.Protocol.Encode
{
    /// <summary>
    /// Builds a send frame by nesting layers: MAP_CDU inside MAP_A, inside NP_A, inside
    /// AP_Nordatix. The result is escaped for sending.
    /// </summary>
    public class AP_Nordatix_Encoder
    {
        protected BELTEDEX.Protocol.AccessProtocol.AP_Nordatix _AP_Nordatix;
        protected BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU _MAP_CDU;

        public BELTEDEX.Protocol.AccessProtocol.AP_Nordatix Packet
        {
            get
            {
                return _AP_Nordatix;
            }
        }
        public BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU MAP_CDU
        {
            get
            {
                return _MAP_CDU;
            }
        }

        public EnumFunctionProtocolType _EnumFunctionProtocolType
        {
            get
            {
                return this.enumFunctionProtocolType;
            }
        }
        /// <summary>
        /// 协议功能类型
        /// </summary>
        protected EnumFunctionProtocolType enumFunctionProtocolType = EnumFunctionProtocolType.检测ID卡;
        /// <summary>
        /// InitializeComponent is virtual and is called from here, so a subclass override runs
        /// before that subclass's own constructor body.
        /// </summary>
        public AP_Nordatix_Encoder()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The type is stored before InitializeComponent runs, so a subclass override that assigns
        /// enumFunctionProtocolType replaces the value passed in here.
        /// </summary>
        public AP_Nordatix_Encoder(EnumFunctionProtocolType enumFunctionProtocolType)
        {
            this.enumFunctionProtocolType = enumFunctionProtocolType;
            InitializeComponent();
        }
        /// <summary>
        /// 在子类中覆写
        /// </summary>
        public virtual void InitializeComponent()
        {
        }
        /// <summary>
        /// Every Encode overwrites _MAP_CDU and _AP_Nordatix, so Packet and MAP_CDU reflect only
        /// the most recent call on this instance.
        /// </summary>
        public virtual byte[] Encode()
        {
            BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_A _MAP_A = new Protocol.MonitoringApplicationProtocol.MAP_A(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU = CreateMAP_CDU();
            _MAP_A.MAP_CDU = _MAP_CDU;
            BELTEDEX.Protocol.NetworkProtocol.NP_A _NP_Data = new Protocol.NetworkProtocol.NP_A() { NP_PDU = _MAP_A };
            _AP_Nordatix = new BELTEDEX.Protocol.AccessProtocol.AP_Nordatix(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            // The frame's function byte comes from enumFunctionProtocolType, not from the MAP_CDU,
            // and the cast keeps only the low byte of the enum value.
            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_Data;
            
            var APValue= BELTEDEX.Protocol.AccessProtocol.AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);           
            return APValue.ToArray();
        }

        /// <summary>
        /// Builds a base MAP_CDU, whose Serialize output is just commandType, without going through
        /// the factory used by the parameterless overload.
        /// </summary>
        public virtual BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU CreateMAP_CDU(byte commandType)
        {
            return new BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix)
            {
                CommandIdentity = commandType
            };
        }
        /// <summary>
        /// Uses the same nesting as Encode(), but the inner unit carries only the given command
        /// byte while the frame keeps this instance's function type.
        /// </summary>
        public virtual byte[] Encode(byte commandType)
        {
            BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_A _MAP_A = new Protocol.MonitoringApplicationProtocol.MAP_A(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _MAP_CDU = CreateMAP_CDU(commandType);
            _MAP_A.MAP_CDU = _MAP_CDU;
            BELTEDEX.Protocol.NetworkProtocol.NP_A _NP_Data = new Protocol.NetworkProtocol.NP_A() { NP_PDU = _MAP_A };
            _AP_Nordatix = new BELTEDEX.Protocol.AccessProtocol.AP_Nordatix(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _AP_Nordatix.FunctionProtocolType = (byte)_EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_Data;

            var APValue = BELTEDEX.Protocol.AccessProtocol.AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);
            return APValue.ToArray();
        }

        /// <summary>
        /// 由派生类重写此方法并由该方法确定创建哪种具体的MAP_CDU对象
        /// </summary>
        /// <returns></returns>
        public virtual BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU CreateMAP_CDU()
        {
            // The unit type depends on enumFunctionProtocolType, so the function type must be set
            // before Encode() is called.
            return BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU_CommandFactory.CreateMAP_CDU(this._EnumFunctionProtocolType);
        }

        public virtual byte[] Encode(BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_CDU inPutMAP_CDU)
        {
            BELTEDEX.Protocol.MonitoringApplicationProtocol.MAP_A _MAP_A = new Protocol.MonitoringApplicationProtocol.MAP_A(Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            // Stores the caller's object itself rather than a copy, so later changes to it show
            // through the MAP_CDU property.
            _MAP_CDU = inPutMAP_CDU;
            _MAP_A.MAP_CDU = inPutMAP_CDU;
            BELTEDEX.Protocol.NetworkProtocol.NP_A _NP_Data = new Protocol.NetworkProtocol.NP_A() { NP_PDU = _MAP_A };
            _AP_Nordatix = new BELTEDEX.Protocol.AccessProtocol.AP_Nordatix(BELTEDEX.Protocol.NetworkProtocol.NetworkProtocolType.AP_Nordatix);
            _AP_Nordatix.FunctionProtocolType = (byte)this._EnumFunctionProtocolType;
            _AP_Nordatix.AP_PDU = _NP_Data;
            
            var APValue= BELTEDEX.Protocol.AccessProtocol.AP_Nordatix_TransferredMeaning.TransferredForSend(_AP_Nordatix.Data);           
            
            return APValue.ToArray();
        }
    }
}
