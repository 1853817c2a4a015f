// Stand-in for GameSparks and StrangeIoC, which can't be had here: their namespaces are named by usings in
// AduQCardInGame.cs and TransactionData.cs, and nothing of them is called.
namespace GameSparks.Core {
}

namespace GameSparks.Api.Responses {
}

namespace strange.extensions.mediation.impl {
}
